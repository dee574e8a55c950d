/*
 * Mirrors the shell's SHFILEINFO layout for interop; the two strings are fixed inline buffers of
 * 260 and 80 characters.
 */
using System;
using System.Runtime.InteropServices;
namespace SEQTool
{
    public struct SHFILEINFO
    {
        public IntPtr hIcon;
        public int iIcon;
        public uint dwAttributes;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szDisplayName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string szTypeName;
    }
    
}
