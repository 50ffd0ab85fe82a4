namespace Microsoft.Office.Interop.Outlook {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///<para>Supported by the Microsoft Office Outlook object library.</para></summary>
    [Guid("00063036-0000-0000-C000-000000000046")]
    [ComImport()]
    [TypeIdentifier()]
    public interface _TaskRequestItem {
        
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
    }
}
