using System;

namespace DaldaTra.Common
{
    /// <summary>
    /// A named database filter as clsAppSettings stores it in database_filters_02_tb. FilterID -1
    /// means a filter that is not saved yet, so DatabaseFilterInsertUpdate lets SQLite assign its id.
    /// </summary>
    public class clsDatabaseFilter
    {
        private int _filterID = -1;
        private string _filterName = String.Empty;
        private clsObjectFilter _objectFilter = null;

        public int FilterID
        {
            get { return _filterID; }
        }

        public string FilterName
        {
            get { return _filterName; }
        }

        public clsObjectFilter ObjectFilter
        {
            get { return _objectFilter; }
        }

        /// <summary>
        /// Builds a filter from its id, its name and its stored object-filter text.
        /// </summary>
        public clsDatabaseFilter(int id, string name, string objectFilter)
        {
            _filterID = id;
            _filterName = name;
            _objectFilter = new clsObjectFilter(objectFilter);
        } // method clsDatabaseFilter

    } // class clsDatabaseFilter

} // namespace DaldaTra.Common
