public class GUIFont
{
}
