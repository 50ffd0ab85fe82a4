namespace Microsoft.Office.Interop.Outlook {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///<para>Supported by the Microsoft Office Outlook object library.</para></summary>
    [Guid("00063035-0000-0000-C000-000000000046")]
    [ComImport()]
    [TypeIdentifier()]
    public interface _TaskItem {
        
        /// <summary>
        ///<para>Supported by the Microsoft Office Outlook object library.</para></summary>
        /// <param name="Modal">
        ///<para>Optional. Specifies whether the item will be opened modally.</para></param>
        [DispId(61606)]
        void Display([In()] [MarshalAs(UnmanagedType.Struct)] [Optional()] object Modal);
        
        /// <summary>
        ///<para>Supported by the Microsoft Office Outlook object library.</para></summary>
        /// <param name="DestFldr">
        ///<para>A Folder object that represents the target folder.</para></param>
        /// <remarks>
        ///<para>This method does not copy the item. It relocates an item within the current message
        ///store.</para></remarks>
        [DispId(61492)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Move([In()] [MarshalAs(UnmanagedType.Interface)] MAPIFolder DestFldr);
        
        /// <summary>
        ///<para>Supported by the Microsoft Office Outlook object library.</para></summary>
        /// <remarks>
        ///<para>Multivalued categories are separated by commas. To clear all assigned categories,
        ///specify a blank string for the value of the Categories property.</para></remarks>
        string Categories {
            // The getter and setter share DispId 36865, as a COM property's propget and propput
            // do. Changing one without the other splits the property.
            [DispId(36865)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // Assigning replaces the whole list. To add a category, read the list, append with a
            // comma and write it back. The change persists only when the item is saved.
            [DispId(36865)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }
}
