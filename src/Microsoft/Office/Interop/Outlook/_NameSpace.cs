namespace Microsoft.Office.Interop.Outlook {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport with TypeIdentifier makes this an embedded interop type. The runtime treats it as
    /// equivalent to Outlook's NameSpace interface by this GUID, so the GUID must stay the
    /// interface's IID. Only the members declared here can be called early-bound, and each DispId
    /// must match Outlook's dispatch identifier for that member.
    /// </summary>
    [Guid("00063002-0000-0000-C000-000000000046")]
    [ComImport()]
    [TypeIdentifier()]
    public interface _NameSpace {
        
        /// <summary>
        ///<para>Supported by the Microsoft Office Outlook object model.</para></summary>
        /// <returns>
        ///<para>Returns MAPIFolder object.</para></returns>
        [DispId(8459)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MAPIFolder GetDefaultFolder([In()] OlDefaultFolders FolderType);
        
        /// <summary>
        ///<para>Supported by the Microsoft Office Outlook object model.</para></summary>
        /// <param name="EntryIDFolder">
        ///<para>A StringPtr that contains the unique identifier of the folder to return.</para></param>
        /// <param name="EntryIDStore">
        ///<para>A Variant that specifies the EntryID of the Store that contains this Folder. This parameter is mandatory except for system Folders, such as the Deleted Items, Inbox, and Outbox.</para></param>
        /// <returns>
        ///<para>Returns a MAPIFolder object.</para></returns>
        [DispId(8456)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MAPIFolder GetFolderFromID([In()] [MarshalAs(UnmanagedType.BStr)] string EntryIDFolder, [In()] [MarshalAs(UnmanagedType.Struct)] [Optional()] object EntryIDStore);
        
        /// <summary>
        ///<para>Supported by the Microsoft Office Outlook object model.</para></summary>
        /// <param name="EntryIDItem">
        ///<para>A StringPtr that contains the unique identifier of the item to return. The EntryID uniquely identifies an object in a message store. Individual properties of an object can have EntryID properties.For additional information about EntryIDs, please visit the MAPI76 Object Library page at http://msdn.microsoft.com/en-us/library/office/cc842217.aspx.</para></param>
        /// <param name="EntryIDStore">
        ///<para>A Variant that contains the unique identifier of the Store in which the item is located. This parameter is mandatory.</para></param>
        /// <returns>
        ///<para>Returns an object that represents the requested item.</para></returns>
        [DispId(8457)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetItemFromID([In()] [MarshalAs(UnmanagedType.BStr)] string EntryIDItem, [In()] [MarshalAs(UnmanagedType.Struct)] [Optional()] object EntryIDStore);
        
        /// <summary>
        ///<para>Supported by the Microsoft Office Outlook object model.</para></summary>
        /// <param name="Store">
        ///<para>A Store object that represents the Outlook data file (.pst file) that contains the Folder or Item.</para></param>
        [DispId(8473)]
        void AddStore([In()] [MarshalAs(UnmanagedType.Struct)] object Store);
        
        /// <summary>
        ///<para>Supported by the Microsoft Office Outlook object model.</para></summary>
        /// <param name="Folder">
        ///<para>A Folder object that represents the Outlook data file (.pst file) containing the Folder or Item.</para></param>
        [DispId(8474)]
        void RemoveStore([In()] [MarshalAs(UnmanagedType.Interface)] MAPIFolder Folder);
        
        /// <summary>
        ///<para>Supported by the Microsoft Office Outlook object model.</para></summary>
        /// <returns>
        ///<para>Returns a Folders collection object.</para></returns>
        /// <remarks>
        ///<para>You can loop through the Folders collection to access subfolders using the Folders
        ///property of a Folder object.</para></remarks>
        Folders Folders {
            // For properties the DispId sits on the accessor. Each top-level entry in Folders is
            // the root folder of one store in the profile.
            [DispId(8451)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        ///<para>Supported by the Microsoft Office Outlook object model.</para></summary>
        /// <returns>
        ///<para>Returns a Recipient object that represents the currently logged-in user.</para></returns>
        Recipient CurrentUser {
            // The result is a Recipient for the user logged on to the current profile.
            [DispId(8449)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        ///<para>Supported by the Microsoft Office Outlook object model.</para></summary>
        /// <returns>
        ///<para>Returns an Accounts collection object.</para></returns>
        Accounts Accounts {
            // A profile can hold several accounts, each with its own delivery store.
            [DispId(64208)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        ///<para>Supported by the Microsoft Office Outlook object model.</para></summary>
        /// <returns>
        ///<para>Returns a Categories object.</para></returns>
        Categories Categories {
            // This is the profile's master category list. Items name categories by text, and an
            // item can name one that is absent from this list.
            [DispId(64421)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        ///<para>Supported by the Microsoft Office Outlook object model.</para></summary>
        /// <returns>
        ///<para>Returns a Stores collection object.</para></returns>
        /// <remarks>
        ///<para>You can use this object to iterate through all of the Store objects available
        ///to the user in the current profile.</para></remarks>
        Stores Stores {
            // GetDefaultFolder reaches only the default store's folders. To cover every mailbox
            // and data file in the profile, enumerate Stores.
            [DispId(64216)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
