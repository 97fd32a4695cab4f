/// <summary>
/// _frontEndScreenToLoad names the front-end screen to open next; QUIT means none is pending.
/// </summary>
public class ScreenManager
{
    public enum EScreen
    {
        QUIT
    }

    public static EScreen _frontEndScreenToLoad = EScreen.QUIT;
}
