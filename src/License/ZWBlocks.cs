/*
 * App name; ToString returns the class name used in registry paths.
 */
namespace License
{
    public class ZWBlocks : AppName
    {
    }
}
