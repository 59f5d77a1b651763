namespace License
{
    /// <summary>
    /// A version is its class name without "Ver", e.g. 2020.
    /// </summary>
    public abstract class AppVer
    {
        public override string ToString()
        {
            return GetType().Name.Substring(3);
        }
    }
}
