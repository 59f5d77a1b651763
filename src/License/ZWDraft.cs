/*
 * App name; its class name becomes the registry key name.
 */
namespace License
{
    public class ZWDraft : AppName
    {
    }
}
