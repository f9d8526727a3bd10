using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace DaldaTra.Common.Tests
{
    /// <summary>
    /// Holds the runtime's finalizer thread from Start until Dispose, so that no garbage
    /// collection closes behind a test's back what the code under test left open.
    /// </summary>
    internal sealed class clsFinalizerHold : IDisposable
    {
        private readonly ManualResetEvent _held     = new ManualResetEvent(false);
        private readonly ManualResetEvent _released = new ManualResetEvent(false);

        /// <summary>
        /// An object that nothing references: its finalizer signals the hold and then waits.
        /// </summary>
        private sealed class clsBlocker
        {
            private readonly clsFinalizerHold _hold;

            public clsBlocker(clsFinalizerHold hold)
            {
                _hold = hold;
            } // method clsBlocker

            ~clsBlocker()
            {
                _hold._held.Set();
                _hold._released.WaitOne();
            } // method ~clsBlocker

        } // class clsBlocker

        /// <summary>
        /// Leaves a blocker for the garbage collector. It is made in a method of its own, so that
        /// no reference to it stays on the caller's stack.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DropBlocker()
        {
            new clsBlocker(this);
        } // method DropBlocker

        /// <summary>
        /// Returns once the finalizer thread is held.
        /// </summary>
        public static clsFinalizerHold Start()
        {
            clsFinalizerHold hold = new clsFinalizerHold();
            do
            {
                hold.DropBlocker();
                GC.Collect();
            }
            while (!hold._held.WaitOne(1000));
            return hold;
        } // method Start

        public void Dispose()
        {
            _released.Set();
        } // method Dispose

    } // class clsFinalizerHold

} // namespace DaldaTra.Common.Tests
