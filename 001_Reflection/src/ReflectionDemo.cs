/*
 * Reads the static Message property by reflection, from Static1 and then from Static2, which only
 * inherits it, printing each value.
 */
using System;
using System.Reflection;

namespace Reflection {
    class ReflectionDemo {
        [STAThread]
        static void Main(string[] args)  {
            Type mytype = typeof( Static1 );
            object value = null;
            object[] parameters = null;
            PropertyInfo[] pi = mytype.GetProperties( 
                    BindingFlags.Public | 
                    BindingFlags.Static );
            // A static property takes a null target.
            value = pi[0].GetValue( null, parameters );
            Console.WriteLine( value.ToString() );
            mytype = typeof( Static2 );
            // Without FlattenHierarchy, Static2 would report no properties, since it declares
            // none.
            pi = mytype.GetProperties( 
                    BindingFlags.Public | 
                    BindingFlags.Static | 
                    BindingFlags.FlattenHierarchy );
            value = pi[0].GetValue( null, parameters );
            Console.WriteLine( value.ToString() );
        }
    }
}
