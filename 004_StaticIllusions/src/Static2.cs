/*
 * Subclasses Static1 without declaring any members of its own.
 */
namespace StaticIllusions
{
	internal class Static2 : Static1
	{
	}
}
