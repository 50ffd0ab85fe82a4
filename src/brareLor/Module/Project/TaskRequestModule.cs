/*
 * On each incoming item, fetches the MAPI namespace and its Inbox folder into instance fields
 * without reading the item itself.
 */
using Outlook = Microsoft.Office.Interop.Outlook;

namespace brareLor.Module.Project
{
    public class TaskRequestModule : ModuleBase
    {
        private Outlook.NameSpace gmPlanLookNameSpace;
        private Outlook.MAPIFolder defaultFolder;
        public TaskRequestModule(Context context) :
            base(context)
        {

        }

        public override void ProcessIncommingItem(object item)
        {
            // Runs on every call, so the fields always hold the latest lookup.
            gmPlanLookNameSpace = Context.ProjectApplication.GetNamespace("MAPI");
            defaultFolder =
            gmPlanLookNameSpace.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox);
        }
    }
}
