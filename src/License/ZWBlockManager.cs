/*
 * App name; ToString returns this class's own name for key paths.
 */
namespace License
{
    public class ZWBlockManager : AppName
    {
    }
}
