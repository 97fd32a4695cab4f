using System;

public static class StringExtensions
{
    /// <summary>
    /// The enum value of exactly that name, else the fallback.
    /// </summary>
    public static T AsEnumValue<T>(this string value, T fallback) where T : struct
    {
        if (Enum.IsDefined(typeof(T), value))
        {
            return (T)Enum.Parse(typeof(T), value);
        }

        return fallback;
    }
}
