/*
 * Declares the empty class IsChar16_t, whose only constructor does nothing.
 */
namespace vc.cppcli.modopts
{
    internal class IsChar16_t
    {
        public IsChar16_t()
        {
        }
    }
}
