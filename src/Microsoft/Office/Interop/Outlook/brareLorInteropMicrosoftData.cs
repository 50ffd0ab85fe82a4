/*
 * Declares local copies of a subset of Outlook's COM interfaces and enums for calling Outlook
 * through COM interop. Every interface carries TypeIdentifier and ComImport with the Outlook
 * interface GUID, so the runtime treats it as equivalent to the Outlook type with that GUID. Each
 * enum is matched instead by the scope GUID and full name given in its attribute. Callers start at
 * _Application, reach the session, explorers and inspectors, go from an explorer to its current
 * folder and selection, and from there to mail and meeting items with their attachments and
 * recipients. Only the members listed here can be called through these declarations.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Windows.Forms;

	/// <summary>
	/// Mail item view holding only the members this program uses; each DispId names the member's
	/// COM dispatch identifier, which stays fixed whatever the declaration order.
	/// </summary>
	[TypeIdentifier]
	[Guid("00063034-0000-0000-C000-000000000046")]
	[ComImport]
	public interface _MailItem {
		/// <summary>
		/// The parent comes back as a plain IDispatch object, so callers must cast it to the
		/// interface they expect, such as MAPIFolder.
		/// </summary>
		[DispId(61441)]
		object Parent { [return: MarshalAs(UnmanagedType.IDispatch)]
		get; }
		[DispId(63509)]
		Attachments Attachments { [return: MarshalAs(UnmanagedType.Interface)]
		get; }
		/// <summary>
		/// Strings cross the COM boundary as BSTRs in both directions, per the MarshalAs
		/// attributes.
		/// </summary>
		[DispId(36865)]
		string Categories { [return: MarshalAs(UnmanagedType.BStr)]
		get; [param: In] [param: MarshalAs(UnmanagedType.BStr)]
		set; }
		[DispId(61470)]
		string EntryID { [return: MarshalAs(UnmanagedType.BStr)]
		get; }
		[DispId(55)]
		string Subject { [return: MarshalAs(UnmanagedType.BStr)]
		get; [param: In] [param: MarshalAs(UnmanagedType.BStr)]
		set; }

		/// <summary>
		/// Returns the new copy as an untyped IDispatch object; cast it to _MailItem to use it.
		/// </summary>
		[DispId(61490)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object Copy();

		/// <summary>
		/// Modal is an optional VARIANT, so callers may omit it.
		/// </summary>
		[DispId(61606)]
		void Display([In, Optional] [MarshalAs(UnmanagedType.Struct)] object Modal);

		/// <summary>
		/// Returns the item as it exists in the destination folder, again as an IDispatch object.
		/// </summary>
		[DispId(61492)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object Move([In] [MarshalAs(UnmanagedType.Interface)] MAPIFolder DestFldr);

		[DispId(61512)]
		void Save();
		[DispId(64)]
		string ReceivedByName { [return: MarshalAs(UnmanagedType.BStr)]
		get; }
		/// <summary>
		/// A COM date returned as a .NET DateTime.
		/// </summary>
		[DispId(3590)]
		DateTime ReceivedTime { get; }
		[DispId(63508)]
		Recipients Recipients { [return: MarshalAs(UnmanagedType.Interface)]
		get; }
		[DispId(62466)]
		bool Sent { get; }
		[DispId(3103)]
		string SenderEmailAddress { [return: MarshalAs(UnmanagedType.BStr)]
		get; }
	}

	/// <summary>
	/// Folder view; EntryID shares dispatch id 61470 with _MailItem's, since dispatch ids are
	/// scoped to their interface.
	/// </summary>
	[TypeIdentifier]
	[Guid("00063006-0000-0000-C000-000000000046")]
	[ComImport]
	public interface MAPIFolder {
		[DispId(12550)]
		OlItemType DefaultItemType { get; }
		[DispId(61470)]
		string EntryID { [return: MarshalAs(UnmanagedType.BStr)]
		get; }
		/// <summary>
		/// Child folders; walking Folders recursively visits a folder tree.
		/// </summary>
		[DispId(8451)]
		Folders Folders { [return: MarshalAs(UnmanagedType.Interface)]
		get; }
		[DispId(12544)]
		Items Items { [return: MarshalAs(UnmanagedType.Interface)]
		get; }
		[DispId(12289)]
		string Name { [return: MarshalAs(UnmanagedType.BStr)]
		get; [param: In] [param: MarshalAs(UnmanagedType.BStr)]
		set; }

		/// <summary>
		/// Copies this folder under DestinationFolder and returns the new copy as a typed folder,
		/// unlike _MailItem.Copy.
		/// </summary>
		[DispId(61490)]
		[return: MarshalAs(UnmanagedType.Interface)]
		MAPIFolder CopyTo([In] [MarshalAs(UnmanagedType.Interface)] MAPIFolder DestinationFolder);
		[DispId(64120)]
		string FolderPath { [return: MarshalAs(UnmanagedType.BStr)]
		get; }
		[DispId(64253)]
		PropertyAccessor PropertyAccessor { [return: MarshalAs(UnmanagedType.Interface)]
		get; }
	}

	[TypeIdentifier]
	[Guid("00063007-0000-0000-C000-000000000046")]
	[ComImport]
	public interface Attachment {
		[DispId(14084)]
		string FileName { [return: MarshalAs(UnmanagedType.BStr)]
		get; }
	}

	/// <summary>
	/// Enumerable, so foreach works over the attachments as well as indexed access.
	/// </summary>
	[TypeIdentifier]
	[Guid("0006303C-0000-0000-C000-000000000046")]
	[ComImport]
	public interface Attachments : System.Collections.IEnumerable {
		[DispId(80)]
		int Count { get; }
		/// <summary>
		/// Dispatch id 0 marks the default member, the COM item accessor; the index travels as a
		/// VARIANT, and Outlook collections count from 1.
		/// </summary>
		[DispId(0)]
		Attachment this[[In] [MarshalAs(UnmanagedType.Struct)] object Index] { [return: MarshalAs(UnmanagedType.Interface)]
		get; }
	}

	[TypeIdentifier]
	[Guid("00063045-0000-0000-C000-000000000046")]
	[ComImport]
	public interface Recipient {
		[DispId(12291)]
		string Address { [return: MarshalAs(UnmanagedType.BStr)]
		get; }
		/// <summary>
		/// A settable integer whose meaning is defined by Outlook, not by this declaration.
		/// </summary>
		[DispId(3093)]
		int Type { get; [param: In] set; }
	}

	/// <summary>
	/// The items selected in an explorer; each entry is an untyped object that may be a mail item,
	/// a meeting item or another kind.
	/// </summary>
	[TypeIdentifier]
	[Guid("00063087-0000-0000-C000-000000000046")]
	[ComImport]
	public interface Selection : System.Collections.IEnumerable {
		[DispId(80)]
		int Count { get; }
		/// <summary>
		/// Returns IDispatch, so callers test the result against _MailItem or _MeetingItem before
		/// casting.
		/// </summary>
		[DispId(0)]
		object this[[In] [MarshalAs(UnmanagedType.Struct)] object Index] { [return: MarshalAs(UnmanagedType.IDispatch)]
		get; }
	}

    /// <summary>
    /// Only the numeric values must match Outlook, not the declaration order; Orange is listed
    /// first but equals 2, and None is 0.
    /// </summary>
    [TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.OlCategoryColor")]
    public enum OlCategoryColor
    {
        olCategoryColorOrange = 2,
        olCategoryColorDarkRed = 16,
        olCategoryColorDarkOrange = 17,
        olCategoryColorDarkPeach = 18,
        olCategoryColorDarkYellow = 19,
        olCategoryColorDarkGreen = 20,
        olCategoryColorDarkTeal = 21,
        olCategoryColorDarkOlive = 22,
        olCategoryColorDarkBlue = 23,
        olCategoryColorDarkPurple = 24,
        olCategoryColorDarkMaroon = 25,
        olCategoryColorBlue = 8,
        olCategoryColorPurple = 9,
        olCategoryColorMaroon = 10,
        olCategoryColorSteel = 11,
        olCategoryColorDarkSteel = 12,
        olCategoryColorGray = 13,
        olCategoryColorDarkGray = 14,
        olCategoryColorBlack = 15,
        olCategoryColorRed = 1,
        olCategoryColorPeach = 3,
        olCategoryColorYellow = 4,
        olCategoryColorGreen = 5,
        olCategoryColorTeal = 6,
        olCategoryColorOlive = 7,
        olCategoryColorNone = 0,
    }

    /// <summary>
    /// Each key value is its function-key number minus one; CtrlF7 is 7 − 1 = 6.
    /// </summary>
    [TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.OlCategoryShortcutKey")]
    public enum OlCategoryShortcutKey
    {
        olCategoryShortcutKeyNone = 0,
        olCategoryShortcutKeyCtrlF2 = 1,
        olCategoryShortcutKeyCtrlF3 = 2,
        olCategoryShortcutKeyCtrlF4 = 3,
        olCategoryShortcutKeyCtrlF5 = 4,
        olCategoryShortcutKeyCtrlF6 = 5,
        olCategoryShortcutKeyCtrlF7 = 6,
        olCategoryShortcutKeyCtrlF8 = 7,
        olCategoryShortcutKeyCtrlF9 = 8,
        olCategoryShortcutKeyCtrlF10 = 9,
        olCategoryShortcutKeyCtrlF11 = 10,
        olCategoryShortcutKeyCtrlF12 = 11,
    }

    /// <summary>
    /// Black through White run 1 to 16, and olAutoColor, declared last, is 0.
    /// </summary>
    [TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.OlColor")]
    public enum OlColor
    {
        olColorBlack = 1,
        olColorMaroon = 2,
        olColorGreen = 3,
        olColorOlive = 4,
        olColorNavy = 5,
        olColorPurple = 6,
        olColorTeal = 7,
        olColorGray = 8,
        olColorSilver = 9,
        olColorRed = 10,
        olColorLime = 11,
        olColorYellow = 12,
        olColorBlue = 13,
        olColorFuchsia = 14,
        olColorAqua = 15,
        olColorWhite = 16,
        olAutoColor = 0,
    }

	/// <summary>
	/// Entry point for the other interfaces: Session and GetNamespace give the namespace, while
	/// ActiveExplorer and ActiveInspector give the front windows.
	/// </summary>
	[TypeIdentifier]
	[Guid("00063001-0000-0000-C000-000000000046")]
	[ComImport]
	public interface _Application {
		[DispId(61451)]
		NameSpace Session { [return: MarshalAs(UnmanagedType.Interface)]
		get; }

		[DispId(273)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Explorer ActiveExplorer();

		[DispId(274)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Inspector ActiveInspector();

		/// <summary>
		/// Type is passed as a BSTR naming the namespace to open.
		/// </summary>
		[DispId(272)]
		[return: MarshalAs(UnmanagedType.Interface)]
		NameSpace GetNamespace([In] [MarshalAs(UnmanagedType.BStr)] string Type);
		[DispId(280)]
		Explorers Explorers { [return: MarshalAs(UnmanagedType.Interface)]
		get; }
	}

	/// <summary>
	/// Declares only Count; DefaultMember marks Item as the default member name.
	/// </summary>
	[TypeIdentifier]
	[Guid("0006300A-0000-0000-C000-000000000046")]
	[ComImport]
	[DefaultMember("Item")]
	public interface _Explorers : System.Collections.IEnumerable {
		[DispId(80)]
		int Count { get; }
	}

	[TypeIdentifier]
	[Guid("00063003-0000-0000-C000-000000000046")]
	[ComImport]
	public interface _Explorer {
		[DispId(8449)]
		MAPIFolder CurrentFolder { [return: MarshalAs(UnmanagedType.Interface)]
		get; [param: In] [param: MarshalAs(UnmanagedType.Interface)]
		set; }
		/// <summary>
		/// The view is carried as a VARIANT in both directions.
		/// </summary>
		[DispId(8704)]
		object CurrentView { [return: MarshalAs(UnmanagedType.Struct)]
		get; [param: In] [param: MarshalAs(UnmanagedType.Struct)]
		set; }
		/// <summary>
		/// The explorer's selected items, read through the Selection interface above.
		/// </summary>
		[DispId(8706)]
		Selection Selection { [return: MarshalAs(UnmanagedType.Interface)]
		get; }
	}

	[TypeIdentifier]
	[Guid("00063005-0000-0000-C000-000000000046")]
	[ComImport]
	public interface _Inspector {
		/// <summary>
		/// The item open in the inspector, returned untyped like the Selection entries.
		/// </summary>
		[DispId(8450)]
		object CurrentItem { [return: MarshalAs(UnmanagedType.IDispatch)]
		get; }
	}

	/// <summary>
	/// Meeting item view; Categories, Display and Move reuse the same dispatch ids as on _MailItem,
	/// so both item kinds can be handled alike.
	/// </summary>
	[TypeIdentifier]
	[Guid("00063062-0000-0000-C000-000000000046")]
	[ComImport]
	public interface _MeetingItem {
		[DispId(36865)]
		string Categories { [return: MarshalAs(UnmanagedType.BStr)]
		get; [param: In] [param: MarshalAs(UnmanagedType.BStr)]
		set; }

		[DispId(61606)]
		void Display([In, Optional] [MarshalAs(UnmanagedType.Struct)] object Modal);

		[DispId(61492)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object Move([In] [MarshalAs(UnmanagedType.Interface)] MAPIFolder DestFldr);
	}
}
