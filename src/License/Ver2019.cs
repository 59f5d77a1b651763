/*
 * Version; ToString drops the Ver prefix, giving the key path year.
 */
namespace License
{
    public class Ver2019 : AppVer
    {
    }
}
