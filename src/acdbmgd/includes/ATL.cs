/*
 * Declares a native C++ struct type with a fixed 16-byte layout for interop.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATL
{
#pragma warning disable 649
    /// <summary>
    /// Size pads the struct to 16 bytes, though its one field is 8.
    /// </summary>
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 0x10)]
	unsafe struct _ATL_OBJMAP_CACHE
	{
		long zb;
	}
#pragma warning restore 649
}
