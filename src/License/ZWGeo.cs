/*
 * App name; the registry key is named by this class name.
 */
namespace License
{
    public class ZWGeo : AppName
    {
    }
}
