/*
 * 16-byte native layout. Only its first 4-byte field is named, and Size reserves the rest.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 16, CharSet = CharSet.Ansi)]
[NativeCppClass]
[UnsafeValueType]
internal struct _GUID
{
  private int data1;
}
