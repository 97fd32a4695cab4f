/*
 * Holds a shared static SecurityParser and wraps SecurityElement nodes in MonoXmlElement.
 */
using Mono.Xml;

using System.Security;


public class Xml
{
    static SecurityParser _parser;

    public static void Release()
    {
    }
}

public class MonoXmlElement
{
    SecurityElement _node;

    public MonoXmlElement(SecurityElement node)
    {
    }
}
