/*
 * Declares a COM dual interface for a shell shortcut object, exposing only its target path as a
 * BSTR string property.
 */
using System.Runtime.InteropServices;

namespace IWshRuntimeLibrary
{
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B")]
    public interface IWshShortcut
    {
        [DispId(1005)]
        string TargetPath { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }
}
