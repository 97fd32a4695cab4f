/// <summary>
/// Bit flags for text style: one underline bit and ten single-bit colour slots, so styles combine
/// with | and are tested with &amp;.
/// </summary>
public static class GUIFontStyle
{
	public const uint None = 0u;
	public const uint Underline = 1u;
	public const uint Color0 = 2u;
	public const uint Color1 = 4u;
	public const uint Color2 = 8u;
	public const uint Color3 = 16u;
	public const uint Color4 = 32u;
	public const uint Color5 = 64u;
	public const uint Color6 = 128u;
	public const uint Color7 = 256u;
	public const uint Color8 = 512u;
	public const uint Color9 = 1024u;
}
