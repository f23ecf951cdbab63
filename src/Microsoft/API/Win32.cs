using System;
using System.Runtime.InteropServices;

namespace Microsoft.API
{
    /// <summary>
    /// Values are single bits meant to be OR-ed together; LOAD_LIBRARY_AS_DATAFILE lets resources
    /// be read without running the module's code.
    /// </summary>
    [Flags]
    public enum LoadLibraryExFlags : int
    {
        /// <summary>
        /// If this value is used, and the executable module is a DLL, the system does not call DllMain for process and thread initialization and termination.
        /// </summary>
        DONT_RESOLVE_DLL_REFERENCES = 0x00000001,

        /// <summary>
        /// If this value is used, the system maps the file into the calling process's virtual address space as if it were a data file.
        /// </summary>
        LOAD_LIBRARY_AS_DATAFILE = 0x00000002,

        /// <summary>
        /// If this value is used and lpFileName specifies an absolute path, the system uses the alternate file search strategy discussed in the Remarks section to find associated executable modules that the specified module causes to be loaded.  If this value is used and lpFileName specifies a relative path, the behavior is undefined.
        /// </summary>
        LOAD_WITH_ALTERED_SEARCH_PATH = 0x00000008,
    }

    /// <summary>
    /// LR_DEFAULTCOLOR is zero, so it means "no monochrome" rather than a bit of its own.
    /// </summary>
    public enum LookupIconIdFromDirectoryExFlags : int
    {
        LR_DEFAULTCOLOR = 0x0000,
        LR_MONOCHROME = 0x0001,
    }

    /// <summary>
    /// Values match Win32 system error codes, so a last-error number can be cast directly.
    /// </summary>
    public enum GetLastErrorResult : int
    {
        ERROR_SUCCESS = 0,
        ERROR_FILE_NOT_FOUND = 0x0002,
        ERROR_BAD_EXE_FORMAT = 0x00C1,
        ERROR_RESOURCE_TYPE_NOT_FOUND = 0x0715,
    }

    public enum LoadImageTypes : int
    {
        IMAGE_BITMAP = 0,
        IMAGE_ICON = 1,
        IMAGE_CURSOR = 2,
    }

    /// <summary>
    /// An RT_GROUP_ICON entry lists available sizes; each image is a separate RT_ICON resource.
    /// </summary>
    public enum ResourceTypes : int
    {
        RT_ICON = 3,
        RT_GROUP_ICON = 14,
    }

    /// <summary>
    /// Return true to continue enumeration, false to stop; lpszName may be an integer ID.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Winapi, CharSet = CharSet.Auto)]
    public delegate bool EnumResNameProc(IntPtr hModule, ResourceTypes lpszType, IntPtr lpszName, IntPtr lParam);
}
