using System;
using System.Windows.Forms;
using DaldaTra.Common;

namespace Example
{
    /// <summary>
    /// Starts the library as a host program does: the settings store, then the log, then the
    /// "Search Application Logs" dialog.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            clsAppSettings.Initialize();
            clsAppLog.Initialize();
            using (frmAppLog form = new frmAppLog())
            {
                form.ShowDialog();
            }
        } // method Main

    } // class Program

} // namespace Example
