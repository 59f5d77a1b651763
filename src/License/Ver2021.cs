/*
 * Version; ToString yields the year part of the class name.
 */
namespace License
{
    public class Ver2021 : AppVer
    {
    }
}
