using System;

namespace PoolingDemo
{
	// sample reusable class that does work
	class MyClass
	{
		/// <summary>
		/// Each call draws one number from this instance's own generator, so the work costs the
		/// same whether the object is new or reused.
		/// </summary>
		public void DoWork()
		{	// do something
			int value = r.Next( 0, 100 );
		}

		Random r = new Random();
	}
}
