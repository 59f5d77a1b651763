/*
 * Base of the licence states; GetState returns one of its subclasses, or null.
 */
namespace License
{
    public abstract class LicState
    {
    }
}
