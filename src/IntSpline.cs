/// <summary>
/// Specializes AbstractSpline for int values; its private constructor and static instance field
/// start null.
/// </summary>
public class IntSpline : AbstractSpline<int>
{
  private static IntSpline _instance = null;

  private IntSpline() { }
}
