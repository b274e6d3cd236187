/*
 * Exposes a fixed private static greeting through the read-only static Message property.
 */
namespace Reflection
{
   class Static1
   {   
       static private string message="Hello World"; 
       public static string Message
       {   
           get 
	   {   
               return message;   
           }   
       }   
   }
}
