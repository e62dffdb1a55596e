/*
 * 36-byte native layout. Only a leading 4-byte field is declared, and the other bytes are reserved
 * by Size.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 36, CharSet = CharSet.Ansi)]
[NativeCppClass]
[UnsafeValueType]
internal struct _s__RTTIBaseClassDescriptor
{
  private int pad;
}
