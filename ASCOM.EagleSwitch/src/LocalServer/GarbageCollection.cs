using System.Threading;
using System;
using System.Runtime;

namespace ASCOM.LocalServer
{
    class GarbageCollection
    {
        readonly int _interval;

        public GarbageCollection(int interval)
        {
            _interval = interval;
        }

        /// <summary>
        /// Collects, then waits up to _interval milliseconds; WaitOne returns true once the token
        /// is cancelled, ending the loop after one final collection.
        /// </summary>
        public void GCWatch(CancellationToken token)
        {
            bool stop = false;

            while (!stop)
            {
                // Garbage Collect
                GC.Collect();

                // Wait without consuming CPU.
                // Waits until _interval has passed or the token has been cancelled, whichever comes first.
                stop = token.WaitHandle.WaitOne(_interval);
            }

            GC.Collect();
        }

    }
}
