/*
 * Declares a native-layout struct lh with one member, gzj, that takes two lh pointers and does
 * nothing.
 */
using System.Runtime.CompilerServices;

namespace std
{
    [NativeCppClass]
    internal struct lh
    {
        [SpecialName]
        public unsafe static void gzj(
          lh* source,
          lh* target)
        {
        }
    }
}
