/*
 * State that GetState returns while 14 or more days remain.
 */
namespace License
{
    public class ActiveState : LicState
    {
    }
}
