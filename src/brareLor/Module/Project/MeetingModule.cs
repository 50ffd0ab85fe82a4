/*
 * Tags an incoming meeting item with the Received category unless a category of that name is
 * already there, then fetches the MAPI namespace and its Inbox folder into instance fields.
 */
using System;
using System.Linq;
using Microsoft.Office.Interop.Outlook;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace brareLor.Module.Project
{
    public class MeetingModule : ModuleBase
    {
        private Outlook.NameSpace gmPlanLookNameSpace;
        private Outlook.MAPIFolder defaultFolder;
        public MeetingModule(Context context) :
            base(context)
        {
        }

        public override void ProcessIncommingItem(object item)
        {
            // The item is expected to be an Outlook MeetingItem.
            MeetingItem meetingItem = item as MeetingItem;
            // Received is added once, after any existing categories.
            if (!(meetingItem.Categories ?? string.Empty).Split(',').Any(category => category.Trim().Equals("Received", StringComparison.InvariantCultureIgnoreCase)))
            {
                // Null or empty becomes "Received", "Work" becomes "Work,Received", and "Work,
                // received" is left unchanged because the check trims and ignores case.
                meetingItem.Categories = string.IsNullOrEmpty(meetingItem.Categories) ? "Received" : meetingItem.Categories + ",Received";
            }

            // Each call fetches both again, replacing what the previous call stored.
            gmPlanLookNameSpace = Context.ProjectApplication.GetNamespace("MAPI");
            defaultFolder =
            gmPlanLookNameSpace.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox);
        }
    }
}
