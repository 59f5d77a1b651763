/*
 * App name; ToString gives this class name, read in key paths.
 */
namespace License
{
    public class ZWDrill : AppName
    {
    }
}
