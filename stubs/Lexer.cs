// Stand-in for LitJson's Lexer: the LitJson package keeps its own internal, so the type that
// FsmContext names is declared here, empty.
namespace LitJson
{
    internal class Lexer
    {
    }
}
