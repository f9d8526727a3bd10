using System;

namespace DaldaTra.Common
{
    /// <summary>
    /// The object filter of a saved database filter, built from the text stored in
    /// database_filters_02_tb.object_filter_tx.
    /// </summary>
    public class clsObjectFilter
    {
        private string _filter = String.Empty;

        /// <summary>
        /// The stored filter text, as it was given.
        /// </summary>
        public string Filter
        {
            get { return _filter; }
        }

        /// <summary>
        /// Builds the object filter from its stored text.
        /// </summary>
        public clsObjectFilter(string filter)
        {
            _filter = filter;
        } // method clsObjectFilter

    } // class clsObjectFilter

} // namespace DaldaTra.Common
