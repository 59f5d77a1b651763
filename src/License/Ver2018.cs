/*
 * Version; ToString drops the Ver prefix, leaving the year for paths.
 */
namespace License
{
    public class Ver2018 : AppVer
    {
    }
}
