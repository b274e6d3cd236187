/*
 * Exposes a read-only static property whose getter returns a fixed string.
 */
namespace StaticIllusions
{
	internal class Static1
	{
		public static string Message
		{
			get
			{
				return "Hello World";
			}
		}
	}
}
