/*
 * Declares the empty class IsChar32_t, whose only constructor does nothing.
 */
namespace vc.cppcli.modopts
{
    internal class IsChar32_t
    {
        public IsChar32_t()
        {
        }
    }
}
