namespace TwainLib
{
    /// <summary>
    /// Gives names to short capability codes; the enum is visible only inside its own assembly.
    /// </summary>
    internal enum TwCap : short
    {
        ICompression = 0x100,
        IPixelType = 0x101,
        IUnits = 0x102,
        IXferMech = 0x103,
        XferCount = 1
    }
}
