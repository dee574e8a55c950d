/*
 * Declares IDispatch views of the shell automation Folder, FolderItem and FolderItems objects.
 * Calls are resolved through the listed dispatch IDs.
 */
using System.Runtime.InteropServices;
using System.Collections;
using System.Reflection;

namespace Shell32 {
    [ComImport, Guid("BBCBDE60-C3FF-11CE-8350-444553540000"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), DefaultMember("Title")]
    public interface Folder {
        [DispId(0x60020004)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FolderItems Items();
    }
    [ComImport, Guid("FAC32C80-CBE4-11CE-8350-444553540000"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), DefaultMember("Name")]
    public interface FolderItem {
        [DispId(0x60020005)]
        object GetLink { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
    }
    [ComImport, Guid("744129E0-CBE5-11CE-8350-444553540000"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface FolderItems : IEnumerable {
        [DispId(0x60020003)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FolderItem Item([In, Optional, MarshalAs(UnmanagedType.Struct)] object index);
    }
}
