/*
 * State that GetState returns once the expiration moment is before now.
 */
namespace License
{
    public class ExpiredState : LicState
    {
    }
}
