/*
 * Log levels ordered from DEBUG at 0 up to NOLOG at 4.
 */
namespace Mina
{
    public enum DEBUGLEVEL
    {
        DEBUG = 0,
        INFO,
        WARNING,
        ERROR,
        NOLOG,
    }
}
