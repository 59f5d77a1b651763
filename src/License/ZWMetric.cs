/*
 * App name; its class name is the key name under the registry.
 */
namespace License
{
    public class ZWMetric : AppName
    {
    }
}
