/*
 * Tests the process-wide ObjectPool with a private Item type. Each Register call replaces the
 * pool's entry for Item, so every test starts from its own registration. The created field counts
 * the factory's calls.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading;
using MSDN.Memory;
using Xunit;

namespace Tests
{
    public class ObjectPoolTests
    {
        class Item
        {
        }

        readonly ObjectPool pool = ObjectPool.GetInstance();
        int created;

        void Register(int min, int max, int timeout)
        {
            pool.RegisterType(typeof(Item), () => { created++; return new Item(); }, min, max, timeout);
        }

        [Fact]
        public void PoolDemoRunsPooledTestAfterEmptyLine()
        {
            string output = ProgramTests.Run("PoolingDemo", "\np\n\n");
            Assert.Equal(2, Regex.Matches(output, "Select Test").Count);
            Assert.Equal(5, Regex.Matches(output, "Creating MyClass Object").Count);
            Assert.Matches(@"Processing completed in [\d.]+ seconds", output);
        }

        [Fact]
        public void RegistrationCreatesMinAndReleasedObjectIsHandedOutAgain()
        {
            Register(2, 3, 0);
            Assert.Equal(2, created);
            object first = pool.GetObject(typeof(Item));
            pool.ReleaseObject(first);
            // The release pushed first back onto the free stack, so this get pops it again and the
            // factory runs no third time.
            Assert.Same(first, pool.GetObject(typeof(Item)));
            Assert.Equal(2, created);
        }

        [Fact]
        public void GetObjectWaitsForReleaseThenThrowsAfterTimeout()
        {
            Register(0, 1, 5000);
            object first = pool.GetObject(typeof(Item));
            new Thread(() => { Thread.Sleep(100); pool.ReleaseObject(first); }).Start();
            // The only allowed object is already out, so this get waits until the other thread's
            // release pulses it, about 100 ms into the 5000 ms timeout.
            Assert.Same(first, pool.GetObject(typeof(Item)));

            Register(1, 1, 100);
            pool.GetObject(typeof(Item));
            // The single object made at registration is out and never released, so the wait ends
            // after 100 ms with a TimeoutException.
            Assert.Throws<TimeoutException>(() => pool.GetObject(typeof(Item)));
        }

        [Fact]
        public void ExecuteFromPoolReleasesWhenUseObjectThrows()
        {
            Register(1, 1, 0);
            Assert.Throws<InvalidOperationException>(() => pool.ExecuteFromPool(
                (obj, args) => { throw new InvalidOperationException(); }, typeof(Item), null));
            // With a timeout of 0, this get would throw at once if the finally block had not
            // returned the object.
            Assert.NotNull(pool.GetObject(typeof(Item)));
        }

        [Fact]
        public void RegisterAgainAfterUnregisterStartsAfresh()
        {
            Register(1, 1, 0);
            object old = pool.GetObject(typeof(Item));
            pool.UnregisterType(typeof(Item));
            Register(1, 1, 0);
            Assert.NotSame(old, pool.GetObject(typeof(Item)));
            // The factory ran once per registration. The new entry counts its objects from zero,
            // and the old object is not handed out again.
            Assert.Equal(2, created);
        }
    }
}
