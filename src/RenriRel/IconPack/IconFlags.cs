namespace RenriRel.IconPack
{
    /// <summary>
    /// LargeIcon is zero: it is the default when SmallIcon is absent, never a testable bit.
    /// </summary>
    public enum IconFlags : int
    {
        Icon = 0x00000100,  // Icon
        LinkOverlay = 0x00008000, // Icon
        Selected = 0x00010000,  // Icon

        LargeIcon = 0, // LargeIcon and DefaultIcon
        SmallIcon = 0x00000001, // SmallIcon and DefaultIcon
        OpenIcon = 0x00000002, // OpenIcon and DefaultIcon
        ShellIconSize = 0x00000004, // ShellIconSize and DefaultIcon
    }
}
