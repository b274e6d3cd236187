/*
 * Prints ten numbered messages from one Foo, whose counter persists across GetMessage calls and is
 * zeroed only on the first call, guarded by a lock and a state flag.
 */
using System;

namespace StaticLocalVB
{
    [Microsoft.VisualBasic.CompilerServices.StandardModule]
    internal sealed class Module1
    {
        [STAThread]
        public static void Main()
        {
            Foo f = new Foo();
            // The first line prints "Count = 1" and the last prints "Count = 10".
            for (int i = 1; i <= 10; i++)
                Console.WriteLine(f.GetMessage());
        }
    }

    public class Foo
    {
        public string GetMessage()
        {
            // State 1 means the counter is initialized, so later calls skip the lock.
            if (_StaticLocalInitFlag.State != 1)
            {
                System.Threading.Monitor.Enter(_StaticLocalInitFlag);
                try
                {
                    if (_StaticLocalInitFlag.State == 0)
                    {
                        _StaticLocalInitFlag.State = 2;
                        _Count = 0;
                    }
                    else if (_StaticLocalInitFlag.State == 2)
                    {
                        throw new Microsoft.VisualBasic.CompilerServices.IncompleteInitialization();
                    }
                }
                finally
                {
                    // This runs even after the throw, so initialization is never retried.
                    _StaticLocalInitFlag.State = 1;
                    System.Threading.Monitor.Exit(_StaticLocalInitFlag);
                }
            }

            // Once the count would pass int.MaxValue, checked throws OverflowException instead of
            // wrapping.
            _Count = checked(_Count + 1);
            return "Count = " + _Count.ToString();
        }

        int _Count;
        Microsoft.VisualBasic.CompilerServices.StaticLocalInitFlag _StaticLocalInitFlag = new Microsoft.VisualBasic.CompilerServices.StaticLocalInitFlag();
    }
}
