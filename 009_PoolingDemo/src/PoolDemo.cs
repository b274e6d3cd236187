using System;
using System.Threading;
using MSDN.Memory;

namespace PoolingDemo
{
	class PoolDemo
	{
		static readonly int BasicIterations = 100000;
		static readonly int StressThreads = 1000;
		static readonly int StressCount = 1000;
		private static ObjectPool Pool
		{
			get
			{
				return ObjectPool.GetInstance();
			}
		}

		[STAThread]
		static void Main(string[] args)
		{
			// Starts outside "nps" so the menu is shown at least once.
			char choice = 'x';

			// provide the user with a number of options
			while ( "nps".IndexOf( choice ) < 0 )
			{
				Console.WriteLine( "Select Test" );
				Console.WriteLine("\tn = basic with no pooling");
				Console.WriteLine("\tp = basic with pooling");
				Console.WriteLine("\ts = pooled stress test" );
				string answer = Console.ReadLine();

				// An empty line leaves the choice unchanged, so the menu is shown again instead of
				// indexing past the end.
				if ( answer.Length > 0 )
					choice = answer[0];
			}
			Console.WriteLine( "Starting test." );
			// TickCount is in milliseconds and includes the time to register and unregister the
			// type, so the report covers the whole test.
			int startTicks = Environment.TickCount;

			// process the user's selection
			switch( choice )
			{
				case 'n':      // basic no pooling
					BasicNoPooling();
					break;
				case 'p':      // basic pooling
					BasicPooling();
					break;
				case 's':      // stress test
					StressTest();
					break;
				default:
					break;
			}
			// The tick difference times 0.001 gives seconds; 2500 ticks prints as 2.5.
			Console.WriteLine( "Processing completed in {0} seconds",
				0.001 * (Environment.TickCount - startTicks) );
			Console.Write( "Press Enter to exit." );
			Console.ReadLine();
		}

		// This factory function is used register the reusable object
		// with the pool when the pool can no longer acquire a new instance
		// of the requested type.
		static object CreateInstance()
		{
			// Best to avoid logging in production code.
			Console.WriteLine( "Creating MyClass Object" );

			// Every instance made here goes through the console write above, so the number of
			// these lines shows how many objects the pool created.
			return new MyClass();
		}


		// support test methods, including BasicNoPooling, which
		// creates a new instance of a class each time through the
		// loop and destroys it before it iterates.
		static public void BasicNoPooling()
		{
			for ( int i = 0; i < BasicIterations; i++ )
			{
				// A new object each pass means 100000 allocations and 100000 Random constructions,
				// which is the cost pooling is measured against.
				MyClass theObj = new MyClass();
				theObj.DoWork();
			}
		}

		// BasicPooling avoids creating new instances of the class
		// each time through the loop. Important: The code shoud only
		// register a type once. Unregister the type when all reusable
		// objects for that type can be released.
		static public void BasicPooling()
		{
			// The type is registered before the first GetObject and unregistered after the last
			// release.
			Pool.RegisterType( typeof( MyClass),
				new ObjectPool.CreateObject( CreateInstance ), 5, 10, 0 );

			for ( int i = 0; i < BasicIterations; i++ )
			{
				// try to acquire an instance of the requested type
				MyClass theObj = (MyClass) Pool.GetObject( typeof( MyClass) );

				theObj.DoWork();

				// release the object so it can be reused
				Pool.ReleaseObject( theObj );
			}
			// Unregistering at the end lets a later test register MyClass again.
			Pool.UnregisterType( typeof( MyClass) );
		}

		// These two methods implement a stress test.
		static void StressTest()
			// this will register a type for pooling and
			// release multiple threads that will pull reusable
			// objects from the pool. The object will wake up
			// and do a little work and return.
		{
			// Register the resusable type with a limit of 10000.
			Pool.RegisterType( typeof( MyClass),
				new ObjectPool.CreateObject( CreateInstance ), 5, 10, 10000 );

			// 1000 threads doing 1000 calls each gives one million pooled executions.
			int threadCount = StressThreads;	// 1000 threads
			Thread[ ] stressThreads = new Thread[ threadCount ];

			// create the threads
			for ( int i = 0; i < threadCount; i++ )
			{
				ThreadStart ts = new ThreadStart( RunThread );
				stressThreads[ i ] = new Thread( ts );

				// this makes it easier to audit the activity
				stressThreads[ i ].Name = i.ToString();
				// Each thread starts as soon as it is created, so early threads may finish before
				// later ones exist.
				stressThreads[ i ].Start();
			}

			// wait until all threads finish
			for ( int i = 0; i < threadCount; i++ )
			{
				// Joins in creation order, so a thread that finishes early is only reported when
				// its turn comes.
				stressThreads[ i ].Join();
				Console.WriteLine( "Joined with " + i.ToString() );
			}

			// release the pool to reusable objects
			Pool.UnregisterType( typeof( MyClass) );
		}

		static void RunThread(
			)
		{	// run the thread in a loop where each iteration
			// acquires a reusable object from the pool and
			// executes a reusable method

			int count = StressCount;
			Console.WriteLine(
				"RunThread " + Thread.CurrentThread.Name );

			ObjectPool.UseObject useObject =
				new ObjectPool.UseObject( Process );

			for ( int i = 0; i < count; i++ )
				Pool.ExecuteFromPool(
					useObject, typeof( MyClass), null );
		}

		// This method will be called from ObjectPool.ExecuteFromPool
		static void Process( object obj, object[ ] args )
		{
			MyClass mc = (MyClass) obj;
			mc.DoWork();
		}
	}
}
