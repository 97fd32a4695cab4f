/// <summary>
/// A private constructor blocks outside instantiation, and a static instance field starts null.
/// </summary>
public class AngularInterpolation
{
  private AngularInterpolation() { }
  private static AngularInterpolation _instance = null;
}
