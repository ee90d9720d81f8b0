/*
 * Declares the empty class ThisPointer, whose only constructor does nothing.
 */
namespace vc.cppcli.modopts
{
    internal class ThisPointer
    {
        public ThisPointer()
        {
        }
    }
}
