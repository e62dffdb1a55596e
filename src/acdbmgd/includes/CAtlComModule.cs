/*
 * Reserves a 72-byte native layout whose only named member is its leading 8-byte field.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using ATL;

namespace ATL
{
  [StructLayout(LayoutKind.Sequential, Size = 72, CharSet = CharSet.Ansi)]
  [NativeCppClass]
  internal struct CAtlComModule
  {
    private long m_ppAutoObjMapFirst;
  }
}
