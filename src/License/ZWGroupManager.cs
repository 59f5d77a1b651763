/*
 * App name; ToString returns the class's own name for lookups.
 */
namespace License
{
    public class ZWGroupManager : AppName
    {
    }
}
