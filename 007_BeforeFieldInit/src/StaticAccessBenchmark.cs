/*
 * Reads Static1.Message and then Static2.Message, each in its own loop of int.MaxValue - 1
 * iterations, prints each loop's elapsed milliseconds, then waits for a line of input.
 */
using System;

namespace BeforeFieldInit
{
    class StaticAccessBenchmark
    {
        const int iterations = int.MaxValue - 1;

        [STAThread]
        static void Main(string[] args)
        {
            TestStaticPropertyAccess();

            Console.ReadLine();
        }

        static void TestStaticPropertyAccess()
        {
            // DateTime.Now differences measure wall-clock time, so anything else running on the
            // machine is included in the result.
            DateTime time = DateTime.Now;
            for (int i = 0; i < iterations; i++)
            {
                var message = Static1.Message;
            }

            WriteResult(DateTime.Now - time, "TestStaticPropertyAccess : Static1");

            time = DateTime.Now;
            for (int i = 0; i < iterations; i++)
            {
                var message = Static2.Message;
            }

            WriteResult(DateTime.Now - time, "TestStaticPropertyAccess : Static2");
        }

        /// <summary>
        /// TotalMilliseconds is fractional, so the printed time keeps sub-millisecond parts.
        /// </summary>
        static void WriteResult(TimeSpan span, string message) => Console.WriteLine("{0} took {1} ms", message,span.TotalMilliseconds);
    }
}
