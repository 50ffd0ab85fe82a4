// Stand-in for Outlook (in-memory): interop declarations that complete the add-in's embedded
// Outlook interop types in src/Microsoft/Office/Interop/Outlook (they replace what the compiler
// would embed from Outlook's primary interop assembly). Only the members that the add-in calls
// are declared.
namespace Microsoft.Office.Interop.Outlook
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raised by the application before an item goes out; setting Cancel keeps it from being sent.
	/// </summary>
	[TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.ApplicationEvents_11_ItemSendEventHandler")]
	[ComVisible(false)]
	public delegate void ApplicationEvents_11_ItemSendEventHandler(object Item, ref bool Cancel);

	/// <summary>
	/// Raised by a folder's Items when an item is added to the folder.
	/// </summary>
	[TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.ItemsEvents_ItemAddEventHandler")]
	[ComVisible(false)]
	public delegate void ItemsEvents_ItemAddEventHandler(object Item);

	[TypeIdentifier]
	[Guid("00063001-0000-0000-C000-000000000046")]
	[ComImport]
	public interface Application : _Application {
		event ApplicationEvents_11_ItemSendEventHandler ItemSend;
	}

	[TypeIdentifier]
	[Guid("00063002-0000-0000-C000-000000000046")]
	[ComImport]
	public interface NameSpace : _NameSpace {
	}

	[TypeIdentifier]
	[Guid("00063003-0000-0000-C000-000000000046")]
	[ComImport]
	public interface Explorer : _Explorer {
	}

	[TypeIdentifier]
	[Guid("0006300A-0000-0000-C000-000000000046")]
	[ComImport]
	public interface Explorers : _Explorers {
	}

	[TypeIdentifier]
	[Guid("00063005-0000-0000-C000-000000000046")]
	[ComImport]
	public interface Inspector : _Inspector {
	}

	[TypeIdentifier]
	[Guid("00063096-0000-0000-C000-000000000046")]
	[ComImport]
	public interface TableView {
		[DispId(64059)]
		AutoFormatRules AutoFormatRules { [return: MarshalAs(UnmanagedType.Interface)]
		get; }

		[DispId(61512)]
		void Save();

		[DispId(407)]
		void Apply();
	}

	[TypeIdentifier]
	[Guid("00063094-0000-0000-C000-000000000046")]
	[ComImport]
	public interface AutoFormatRules {
		[DispId(80)]
		int Count { get; }
		/// <summary>
		/// Rules count from 1, as other Outlook collections do.
		/// </summary>
		[DispId(0)]
		AutoFormatRule this[[In] [MarshalAs(UnmanagedType.Struct)] object Index] { [return: MarshalAs(UnmanagedType.Interface)]
		get; }

		[DispId(95)]
		[return: MarshalAs(UnmanagedType.Interface)]
		AutoFormatRule Add([In] [MarshalAs(UnmanagedType.BStr)] string Name);

		[DispId(84)]
		void Remove([In] int Index);
	}

	[TypeIdentifier]
	[Guid("00063093-0000-0000-C000-000000000046")]
	[ComImport]
	public interface AutoFormatRule {
		[DispId(8450)]
		string Name { [return: MarshalAs(UnmanagedType.BStr)]
		get; [param: In] [param: MarshalAs(UnmanagedType.BStr)]
		set; }
		[DispId(103)]
		bool Enabled { get; [param: In] set; }
		[DispId(64023)]
		ViewFont Font { [return: MarshalAs(UnmanagedType.Interface)]
		get; }
	}

	[TypeIdentifier]
	[Guid("0006309D-0000-0000-C000-000000000046")]
	[ComImport]
	public interface ViewFont {
		[DispId(64395)]
		OlColor Color { get; [param: In] set; }
	}
}
