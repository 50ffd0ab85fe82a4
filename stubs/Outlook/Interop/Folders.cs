// Stand-in for Outlook (in-memory): interop declarations that complete the add-in's embedded
// Outlook interop types in src/Microsoft/Office/Interop/Outlook (folders, item collections,
// recipients, categories, accounts and stores). Only the members that the add-in calls are
// declared. A collection that the code walks with foreach declares its own GetEnumerator: on a
// COM wrapper foreach binds to it, while a call through IEnumerable is refused there.
namespace Microsoft.Office.Interop.Outlook
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;

	[TypeIdentifier]
	[Guid("00063006-0000-0000-C000-000000000046")]
	[ComImport]
	public interface Folder : MAPIFolder {
	}

	[TypeIdentifier]
	[Guid("00063040-0000-0000-C000-000000000046")]
	[ComImport]
	public interface Folders {
		[DispId(80)]
		int Count { get; }
		[DispId(0)]
		MAPIFolder this[[In] [MarshalAs(UnmanagedType.Struct)] object Index] { [return: MarshalAs(UnmanagedType.Interface)]
		get; }

		[DispId(-4)]
		IEnumerator GetEnumerator();
	}

	/// <summary>
	/// A folder's items. Positions count from 1; Restrict returns a new, filtered collection and
	/// Sort orders the collection it is called on.
	/// </summary>
	[TypeIdentifier]
	[Guid("00063041-0000-0000-C000-000000000046")]
	[ComImport]
	public interface Items {
		[DispId(80)]
		int Count { get; }
		[DispId(0)]
		object this[[In] [MarshalAs(UnmanagedType.Struct)] object Index] { [return: MarshalAs(UnmanagedType.IDispatch)]
		get; }

		[DispId(100)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Items Restrict([In] [MarshalAs(UnmanagedType.BStr)] string Filter);

		[DispId(97)]
		void Sort([In] [MarshalAs(UnmanagedType.BStr)] string Property, [In, Optional] [MarshalAs(UnmanagedType.Struct)] object Descending);

		[DispId(-4)]
		IEnumerator GetEnumerator();

		event ItemsEvents_ItemAddEventHandler ItemAdd;
	}

	[TypeIdentifier]
	[Guid("0006303B-0000-0000-C000-000000000046")]
	[ComImport]
	public interface Recipients {
		[DispId(80)]
		int Count { get; }
		[DispId(0)]
		Recipient this[[In] [MarshalAs(UnmanagedType.Struct)] object Index] { [return: MarshalAs(UnmanagedType.Interface)]
		get; }

		[DispId(-4)]
		IEnumerator GetEnumerator();
	}

	/// <summary>
	/// The profile's master category list. The indexer takes a position or a name; Remove of a
	/// name that is not in the list fails.
	/// </summary>
	[TypeIdentifier]
	[Guid("000630E4-0000-0000-C000-000000000046")]
	[ComImport]
	public interface Categories {
		[DispId(80)]
		int Count { get; }
		[DispId(0)]
		Category this[[In] [MarshalAs(UnmanagedType.Struct)] object Index] { [return: MarshalAs(UnmanagedType.Interface)]
		get; }

		[DispId(95)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Category Add([In] [MarshalAs(UnmanagedType.BStr)] string Name, [In, Optional] [MarshalAs(UnmanagedType.Struct)] object Color, [In, Optional] [MarshalAs(UnmanagedType.Struct)] object ShortcutKey);

		[DispId(82)]
		void Remove([In] [MarshalAs(UnmanagedType.Struct)] object Index);
	}

	[TypeIdentifier]
	[Guid("000630E3-0000-0000-C000-000000000046")]
	[ComImport]
	public interface Category {
		[DispId(8450)]
		string Name { [return: MarshalAs(UnmanagedType.BStr)]
		get; }
		[DispId(64419)]
		OlCategoryColor Color { get; }
	}

	[TypeIdentifier]
	[Guid("000630C4-0000-0000-C000-000000000046")]
	[ComImport]
	public interface Accounts {
		[DispId(80)]
		int Count { get; }

		[DispId(-4)]
		IEnumerator GetEnumerator();
	}

	[TypeIdentifier]
	[Guid("000630C5-0000-0000-C000-000000000046")]
	[ComImport]
	public interface Account {
	}

	[TypeIdentifier]
	[Guid("000630C6-0000-0000-C000-000000000046")]
	[ComImport]
	public interface Stores {
		[DispId(80)]
		int Count { get; }
	}

	[TypeIdentifier]
	[Guid("000630CB-0000-0000-C000-000000000046")]
	[ComImport]
	public interface StorageItem {
	}

	[TypeIdentifier]
	[Guid("0006302D-0000-0000-C000-000000000046")]
	[ComImport]
	public interface PropertyAccessor {
	}
}
