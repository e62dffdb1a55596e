/*
 * Reserves a 96-byte native layout. Only the leading 8-byte field is named.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using ATL;

namespace ATL
{
  [StructLayout(LayoutKind.Sequential, Size = 96, CharSet = CharSet.Ansi)]
  [NativeCppClass]
  internal struct CAtlBaseModule
  {
    private long m_hInst;
  }
}
