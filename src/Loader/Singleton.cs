namespace Loader
{
    /// <summary>
    /// The loader's singletons: the game's Singleton as the loader's namespace names it.
    /// </summary>
    public class Singleton<T> : global::Singleton<T> where T : class
    {
    }
}
