using DaldaTra.Common;
using Xunit;

// The library keeps one settings connection and one write queue in static fields, so the tests
// run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DaldaTra.Common.Tests
{
    /// <summary>
    /// Starts the library once per test run, as a host program does at its start. The data folder
    /// is the one under XDG_CONFIG_HOME that the test command sets.
    /// </summary>
    internal static class clsTestHost
    {
        static clsTestHost()
        {
            clsAppSettings.Initialize();
            clsAppLog.Initialize();
        } // method clsTestHost

        public static void Start()
        {
        } // method Start

    } // class clsTestHost

} // namespace DaldaTra.Common.Tests
