/*
 * Declares two opaque native layouts. The first is an 8-byte struct with one field. The second is
 * a 64-byte entry whose only named field comes first.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 8, CharSet = CharSet.Ansi)]
[NativeCppClass]
internal struct IUnknown
{
  private long __identifier__IUnknown;
}

namespace ATL
{
  [StructLayout(LayoutKind.Sequential, Size = 64, CharSet = CharSet.Ansi)]
  [NativeCppClass]
  internal struct _ATL_OBJMAP_ENTRY110
  {
    private long pfnGetClassObject;
  }
}
