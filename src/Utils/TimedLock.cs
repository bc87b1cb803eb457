using System;
using System.Threading;

namespace PELDEBEX.Utils.Common
{
    /// <summary>
    /// A Monitor lock, taken in a using block, that waits a bounded time and throws rather than
    /// hang. Like Monitor it is re-entrant: the thread that holds it may take it again.
    /// </summary>
    public struct TimedLock : IDisposable
    {
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);

        private readonly object target;

        private TimedLock(object target)
        {
            this.target = target;
        }

        public static TimedLock Lock(object target)
        {
            if (!Monitor.TryEnter(target, Timeout))
            {
                throw new TimeoutException("Timed out waiting for a lock.");
            }
            return new TimedLock(target);
        }

        public void Dispose()
        {
            Monitor.Exit(target);
        }
    }
}
