/*
 * Derives from Static1 and adds nothing, so Message is only inherited.
 */
namespace Reflection
{
   class Static2 : Static1
   {
   }
}
