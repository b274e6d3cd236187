using System;
using System.Collections.Generic;
using System.Threading;

namespace MSDN.Memory
{
	// The one pool of the process: keeps reusable objects per registered type and hands them
	// out to any number of threads.
	public class ObjectPool
	{
		public delegate object CreateObject();
		public delegate void UseObject( object obj, object[ ] args );

		// What the pool holds for one registered type.
		class TypeEntry
		{
			public CreateObject Factory;
			public int Max;
			public int Timeout;
			public int Created;
			public Stack<object> Free = new Stack<object>();
		}

		static readonly ObjectPool instance = new ObjectPool();
		readonly Dictionary<Type, TypeEntry> entries = new Dictionary<Type, TypeEntry>();

		public static ObjectPool GetInstance()
		{
			return instance;
		}

		// Creates min objects at once; at most max objects of the type exist, and GetObject
		// waits up to timeout milliseconds for a release when all of them are out.
		public void RegisterType( Type type, CreateObject factory, int min, int max, int timeout )
		{
			TypeEntry entry = new TypeEntry();
			entry.Factory = factory;
			entry.Max = max;
			entry.Timeout = timeout;
			for ( ; entry.Created < min; entry.Created++ )
				entry.Free.Push( factory() );
			lock ( entries )
				entries[ type ] = entry;
		}

		// Drops the type and its objects; registering it again starts afresh.
		public void UnregisterType( Type type )
		{
			lock ( entries )
				entries.Remove( type );
		}

		public object GetObject( Type type )
		{
			TypeEntry entry = Find( type );
			lock ( entry )
			{
				int deadline = Environment.TickCount + entry.Timeout;
				while ( entry.Free.Count == 0 && entry.Created >= entry.Max )
				{
					int wait = deadline - Environment.TickCount;
					if ( wait <= 0 )
						throw new TimeoutException( "No pooled " + type.Name + " was released in time." );
					Monitor.Wait( entry, wait );
				}
				if ( entry.Free.Count > 0 )
					return entry.Free.Pop();
				object obj = entry.Factory();
				entry.Created++;
				return obj;
			}
		}

		// Gives the object back to its type's free objects and wakes one waiting GetObject.
		public void ReleaseObject( object obj )
		{
			TypeEntry entry = Find( obj.GetType() );
			lock ( entry )
			{
				entry.Free.Push( obj );
				Monitor.Pulse( entry );
			}
		}

		// Runs useObject on a pooled object, which goes back even when useObject throws.
		public void ExecuteFromPool( UseObject useObject, Type type, object[ ] args )
		{
			object obj = GetObject( type );
			try
			{
				useObject( obj, args );
			}
			finally
			{
				ReleaseObject( obj );
			}
		}

		TypeEntry Find( Type type )
		{
			lock ( entries )
				return entries[ type ];
		}
	}
}
