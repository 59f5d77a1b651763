namespace License
{
    /// <summary>
    /// An app's name is its class name, e.g. ZWTraffic.
    /// </summary>
    public abstract class AppName
    {
        public override string ToString()
        {
            return GetType().Name;
        }
    }
}
