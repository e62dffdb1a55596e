/*
 * 16-byte native layout whose only named member is its leading 8-byte field.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 16, CharSet = CharSet.Ansi)]
[NativeCppClass]
internal struct __std_exception_data
{
  private long _What;
}
