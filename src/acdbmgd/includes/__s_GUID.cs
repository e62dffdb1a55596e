/*
 * 16-byte native layout. Only its leading 4-byte field is declared, and Size covers the rest.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 16, CharSet = CharSet.Ansi)]
[NativeCppClass]
[UnsafeValueType]
internal struct __s_GUID
{
  private int Data1;
}
