/*
 * State that GetState returns when under 14 days, but not less than zero, remain.
 */
namespace License
{
    public class ExpiringState : LicState
    {
    }
}
