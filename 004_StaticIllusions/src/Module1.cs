/*
 * Prints Static1.Message twice around constructing a Static2; both lines show the same fixed text.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;

namespace StaticIllusions
{
	[StandardModule]
	internal sealed class Module1
	{
		[STAThread]
		public static void Main()
		{
			Console.WriteLine(Static1.Message);
			var Obj = new Static2();
			Console.WriteLine(Static1.Message);
		}
	}
}
