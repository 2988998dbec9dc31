/*
 * Declares two interop structs laid out in order with 2-byte packing, and an enum of bitmap, JPEG
 * and TIFF file extensions.
 */
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack = 2)]
internal struct FixedRecord
{
    public short Type;
    public short Left;
    public short Top;
    public short Size;
    /// <summary>
    /// Marshalled inline as a fixed 34-character buffer that includes its terminating null.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 34)]
    public string Label;
}
[StructLayout(LayoutKind.Sequential, Pack = 2)]
internal struct HandleInfo
{
    public IntPtr Handle;
    public short Status;
}


namespace MoreDataWIthInstaller
{
    enum ImageExtensions
    {
        bmp,
        jpg,
        tif,
        tiff
    }

}
