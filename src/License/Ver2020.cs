/*
 * Version whose ToString is its class name minus the Ver prefix.
 */
namespace License
{
    public class Ver2020 : AppVer
    {
    }
}
