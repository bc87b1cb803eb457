/*
 * Checks that TimedLock throws TimeoutException while another thread holds the lock, and succeeds
 * once it is released.
 */
using System;
using System.Threading;
using PELDEBEX.Utils.Common;
using Xunit;

namespace PELDEBEX.Client.Icon.Tests
{
    public class TimedLockTests
    {
        /// <summary>
        /// The attempt runs on a separate thread because Monitor is re-entrant, so the holding
        /// thread would simply take the lock again. Join waits up to the ten-second timeout.
        /// </summary>
        private static Exception LockOnAnotherThread(object target)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                try { TimedLock.Lock(target).Dispose(); }
                catch (Exception e) { error = e; }
            });
            thread.Start();
            thread.Join();
            return error;
        }

        [Fact]
        public void LockHeldByAnotherThreadTimesOut()
        {
            var target = new object();
            using (TimedLock.Lock(target))
            {
                Assert.IsType<TimeoutException>(LockOnAnotherThread(target));
            }
            Assert.Null(LockOnAnotherThread(target));
        }
    }
}
