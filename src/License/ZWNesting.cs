/*
 * App name; ToString yields this class name in registry key paths.
 */
namespace License
{
    public class ZWNesting : AppName
    {
    }
}
