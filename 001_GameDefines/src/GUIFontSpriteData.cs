public class GUIFontSpriteData
{
}
