namespace EZCommon
{
    /// <summary>
    /// It has no members, so only its default value, zero, is declared.
    /// </summary>
    public enum AppMode
    {
    }
}

namespace EZCommon.Cache
{
    /// <summary>
    /// The program that uses the library hands in the cache
    /// </summary>
    public abstract class BCCache
    {
    }
}
