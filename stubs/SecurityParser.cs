// Stand-in for Mono.Xml.SecurityParser, the engine runtime's XML parser, which no registry serves:
// the type the Xml helper holds, empty.
namespace Mono.Xml
{
    public class SecurityParser
    {
    }
}
