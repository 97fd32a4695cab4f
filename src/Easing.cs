/// <summary>
/// Names twenty-two easing curves, most in in, out and in-out forms, and four fade modes. A private
/// helper takes time and duration by reference, so it can rewrite both for its caller, along with a
/// cycle count and a fade mode.
/// </summary>
public class Easing
{

    public enum EaseType
    {
        Linear,
        EaseIn,
        EaseOut,
        EaseInOut,
        EaseInSine,
        EaseOutSine,
        EaseInOutSine,
        EaseInExpo,
        EaseOutExpo,
        EaseInOutExpo,
        EaseInCircle,
        EaseOutCircle,
        EaseInOutCircle,
        EaseInElastic,
        EaseOutElastic,
        EaseInOutElastic,
        EaseInBack,
        EaseOutBack,
        EaseInOutBack,
        EaseInBounce,
        EaseOutBounce,
        EaseInOutBounce
    }

    public enum FadeType
    {
        None,
        In,
        Out,
        InOut

    }

    private static void WaveTransformTime(ref float time, ref float duration, int cycles, FadeType fade)
    {
    }
}
