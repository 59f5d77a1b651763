/*
 * Creates one Forum_Notis per process on first use; later calls reuse it without downloading the
 * feed again.
 */
namespace Notifications
{
    public class Forum_Notis_mem
    {
        private static Forum_Notis _mem;

        public static Forum_Notis Get()
        {
            if(_mem == null)
            {
                _mem = new Forum_Notis();
            }

            return _mem;
        }
    }
}
