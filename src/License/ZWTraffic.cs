/*
 * App name; its class name names the app's registry key.
 */
namespace License
{
    public class ZWTraffic : AppName
    {
    }
}
