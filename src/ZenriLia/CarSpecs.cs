/*
 * An empty class in the ZenriLia namespace, with no members.
 */
namespace ZenriLia
{
    public class CarSpecs
    {
    }
}
