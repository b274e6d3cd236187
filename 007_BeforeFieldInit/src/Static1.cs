/*
 * Supplies a fixed message from a static field initializer, with no static constructor.
 */
namespace BeforeFieldInit
{
    class Static1
    {
        static string _message = "Hello World!";
        public static string Message
        {
            get { return _message; }
        }
    }
}
