// Stand-in for Outlook (in-memory): interop declarations that complete the add-in's embedded
// Outlook interop types in src/Microsoft/Office/Interop/Outlook (the item types and the enums the
// add-in names), with Outlook's own values.
namespace Microsoft.Office.Interop.Outlook
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Declares the item interfaces and the enums the add-in names, with Outlook's numbers;
	/// AppointmentItem carries only three of Outlook's members, and OlDefaultFolders and OlItemType
	/// list only part of Outlook's values, so other numbers still cast but have no name here.
	/// </summary>
	[TypeIdentifier]
	[Guid("00063034-0000-0000-C000-000000000046")]
	[ComImport]
	public interface MailItem : _MailItem {
	}

	[TypeIdentifier]
	[Guid("00063062-0000-0000-C000-000000000046")]
	[ComImport]
	public interface MeetingItem : _MeetingItem {
	}

	[TypeIdentifier]
	[Guid("00063035-0000-0000-C000-000000000046")]
	[ComImport]
	public interface TaskItem : _TaskItem {
	}

	[TypeIdentifier]
	[Guid("00063036-0000-0000-C000-000000000046")]
	[ComImport]
	public interface TaskRequestItem : _TaskRequestItem {
	}

	[TypeIdentifier]
	[Guid("00063038-0000-0000-C000-000000000046")]
	[ComImport]
	public interface TaskRequestAcceptItem : _TaskRequestAcceptItem {
	}

	[TypeIdentifier]
	[Guid("00063039-0000-0000-C000-000000000046")]
	[ComImport]
	public interface TaskRequestDeclineItem : _TaskRequestDeclineItem {
	}

	[TypeIdentifier]
	[Guid("00063033-0000-0000-C000-000000000046")]
	[ComImport]
	public interface AppointmentItem {
		[DispId(36865)]
		string Categories { [return: MarshalAs(UnmanagedType.BStr)]
		get; [param: In] [param: MarshalAs(UnmanagedType.BStr)]
		set; }
		[DispId(55)]
		string Subject { [return: MarshalAs(UnmanagedType.BStr)]
		get; [param: In] [param: MarshalAs(UnmanagedType.BStr)]
		set; }

		[DispId(61606)]
		void Display([In, Optional] [MarshalAs(UnmanagedType.Struct)] object Modal);
	}

	[TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.OlDefaultFolders")]
	public enum OlDefaultFolders
	{
		olFolderDeletedItems = 3,
		olFolderOutbox = 4,
		olFolderSentMail = 5,
		olFolderInbox = 6,
		olFolderCalendar = 9,
		olFolderContacts = 10,
		olFolderJournal = 11,
		olFolderNotes = 12,
		olFolderTasks = 13,
		olFolderDrafts = 16,
		olFolderJunk = 23,
	}

	/// <summary>
	/// Recipient.Type holds one of these as an int.
	/// </summary>
	[TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.OlMailRecipientType")]
	public enum OlMailRecipientType
	{
		olOriginator = 0,
		olTo = 1,
		olCC = 2,
		olBCC = 3,
	}

	[TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.OlItemType")]
	public enum OlItemType
	{
		olMailItem = 0,
		olAppointmentItem = 1,
		olContactItem = 2,
		olTaskItem = 3,
		olJournalItem = 4,
		olNoteItem = 5,
		olPostItem = 6,
		olDistributionListItem = 7,
	}
}
