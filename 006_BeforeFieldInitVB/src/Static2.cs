/*
 * Returns the same string as Static1, but sets it in an explicit static constructor, so C# omits
 * beforefieldinit.
 */
namespace BeforeFieldInitVB {
    class Static2 {
        private static string _message;

        public static string Message {
            get {
                return _message;
            }
        }
        static Static2() {
            _message = "Hello World";
        }
    }
}
