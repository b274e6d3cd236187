/*
 * Exposes a string set by a field initializer, with no static constructor.
 */
namespace BeforeFieldInitVB {
    class Static1 {
        private static string _message = "Hello World";

        public static string Message {
            get {
                return _message;
            }
        }
    }
}
