/*
 * Sets the message in an explicit static constructor, which runs once, just before Message is
 * first read.
 */
namespace BeforeFieldInit
{
    class Static2
    {
        static string _message;

        static Static2()
        {
            _message = "Hello World!";
        }

        public static string Message
        {
            get { return _message; }
        }
    }
}
