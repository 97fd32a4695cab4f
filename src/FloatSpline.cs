/// <summary>
/// Specializes AbstractSpline for float values; its private constructor and static instance field
/// start null.
/// </summary>
public class FloatSpline : AbstractSpline<float>
{
  private static FloatSpline _instance = null;

  private FloatSpline() { }
}
