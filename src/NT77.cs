/*
 * Declares P/Invoke entry points into the native NT77.dll, all with the cdecl calling convention
 * and ANSI string marshaling, each returning an int from the native side; a declaration whose
 * convention or signature differs from the DLL's export would corrupt the stack or fail at call
 * time.
 */
using System.Text;
using System.Runtime.InteropServices; 

namespace TortaVo 
{
    /// <summary>
    /// The runtime loads NT77.dll on the first call, so a missing DLL surfaces as
    /// DllNotFoundException at that call. For StringBuilder parameters the marshaler passes a
    /// buffer sized by the builder's capacity and copies back what the native code writes, so
    /// callers must set enough capacity first.
    /// </summary>
    class NT77
    {
        #region NT77DLL函数
            /// <summary>
            /// NTFindFirst
            /// </summary>
            /// <remarks></remarks>
            [DllImport("NT77.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            public static extern int NTFindFirst(string NTCode);

            /// <summary>
            /// NTGetHardwareID
            /// </summary>
            /// <remarks></remarks>
            [DllImport("NT77.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            public static extern int NTGetHardwareID(StringBuilder hardwareID);

            /// <summary>
            /// NTLogin
            /// </summary>
            /// <remarks></remarks>
            [DllImport("NT77.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            public static extern int NTLogin(string NTpassword);

            /// <summary>
            /// NTRead
            /// </summary>
            /// <remarks></remarks>
            [DllImport("NT77.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            public static extern int NTRead(int address, int Length, StringBuilder pBuffer);

            /// <summary>
            /// NTWrite
            /// </summary>
            /// <remarks></remarks>
            [DllImport("NT77.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            public static extern int NTWrite(int address, int Length, StringBuilder pBuffer);

            /// <summary>
            /// NTLogout
            /// </summary>
            /// <remarks></remarks>
            [DllImport("NT77.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            public static extern int NTLogout();
        #endregion

    }
}
