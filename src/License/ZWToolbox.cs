/*
 * App name; ToString returns this class's own name for registry lookups.
 */
namespace License
{
    public class ZWToolbox : AppName
    {
    }
}
