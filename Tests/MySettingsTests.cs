/*
 * Checks that a second thread, which finds MySettings.Value unset while another thread holds the
 * lock, gives the lock up again once it gets it.
 */
using System.Reflection;
using System.Threading;
using Xunit;

namespace Tests
{
    public class MySettingsTests
    {
        [Fact]
        public void SecondReaderOfUnsetValueReleasesTheLock()
        {
            const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Static;
            object sync = typeof(MySettings).GetField("m_SyncObject", Private).GetValue(null);
            typeof(MySettings).GetField("m_Value", Private).SetValue(null, null);
            Thread second = new Thread(() => { MySettings unused = MySettings.Value; });
            lock (sync) {
                // The first reader holds the lock while the second finds Value unset and waits.
                second.Start();
                // WaitSleepJoin means the second thread is now blocked on the lock, so the read
                // below happens first.
                while (second.ThreadState != ThreadState.WaitSleepJoin)
                    Thread.Sleep(10);
                Assert.NotNull(MySettings.Value);
            }
            second.Join();
            // If the lock cannot be entered within a second, the second reader kept it.
            Assert.True(Monitor.TryEnter(sync, 1000));
            Monitor.Exit(sync);
        }
    }
}
