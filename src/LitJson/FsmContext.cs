/*
 * Groups a return flag, next state number, lexer reference and an integer state stack.
 */
namespace LitJson
{
    internal class FsmContext
    {
        public bool Return;
        public int NextState;
        public Lexer L;
        public int StateStack;
    }
}
