/*
 * App name; the class name is returned by ToString for paths.
 */
namespace License
{
    public class ZWTextile : AppName
    {
    }
}
