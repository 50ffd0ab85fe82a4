using Microsoft.Office.Interop.Outlook;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace brareLor.Module.Project
{
    /// <summary>
    /// Marks each received meeting item with the Received category.
    /// </summary>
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
            MeetingItem meetingItem = item as MeetingItem;
            // Appending with a comma keeps existing categories; an empty list becomes ",Received"
            // and the tag is added again on each call.
            meetingItem.Categories += ",Received";

            gmPlanLookNameSpace = Context.ProjectApplication.GetNamespace("MAPI");
            defaultFolder =
            gmPlanLookNameSpace.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox);
        }
    }
}
