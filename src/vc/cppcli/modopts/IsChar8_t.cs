/*
 * Declares the empty class IsChar8_t, whose only constructor does nothing.
 */
namespace vc.cppcli.modopts
{
    internal class IsChar8_t
    {
        public IsChar8_t()
        {
        }
    }
}
