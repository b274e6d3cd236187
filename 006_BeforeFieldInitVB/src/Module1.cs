/*
 * Times two loops that each read a static property int.MaxValue times, first on Static1 and then
 * on Static2, printing each elapsed wall-clock time in milliseconds before waiting for Enter.
 */
using System;

namespace BeforeFieldInitVB {
    [Microsoft.VisualBasic.CompilerServices.StandardModule]
    sealed class Module1 {
        /// <summary>
        /// Kept one below int.MaxValue so the i &lt;= iterations test can fail: i exits at
        /// int.MaxValue after int.MaxValue passes.
        /// </summary>
        static int iterations = int.MaxValue - 1;


        [STAThread]
        public static void Main() {
            TestSharedPropertyAccess();

            Console.ReadLine();
        }


        public static void TestSharedPropertyAccess() {
            DateTime timer = DateTime.Now;
            for (int i = 0; i <= iterations; i++) {
                string message = Static1.Message;
            }
            WriteResult(DateTime.Now.Subtract(timer), "TestStaticPropertyAccess : Static1");

            timer = DateTime.Now;
            for (int i = 0; i <= iterations; i++) {
                string message = Static2.Message;
            }
            WriteResult(DateTime.Now.Subtract(timer), "TestStaticPropertyAccess : Static2");
        }


        public static void WriteResult(TimeSpan span, string message) {
            Console.WriteLine("{0} took {1} ms", message, span.TotalMilliseconds);
        }
    }
}
