using Module = brareLor.Module;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace brareLor
{
    /// <summary>
    /// Works out the type of an Outlook item and picks the module that handles it.
    /// </summary>
    public class ItemAnalyzer
    {
        private readonly OutlookItemType m_itemType;

        public ItemAnalyzer(object item)
        {
            // Anything that is not one of the known item types counts as mail.
            if (item is Outlook.MeetingItem)
                m_itemType = OutlookItemType.Meeting;
            else if (item is Outlook.TaskRequestAcceptItem)
                m_itemType = OutlookItemType.TaskRequestAccept;
            else if (item is Outlook.TaskRequestDeclineItem)
                m_itemType = OutlookItemType.TaskRequestDecline;
            else if (item is Outlook.TaskRequestItem)
                m_itemType = OutlookItemType.TaskRequest;
            else if (item is Outlook.TaskItem)
                m_itemType = OutlookItemType.Task;
            else if (item is Outlook.AppointmentItem)
                m_itemType = OutlookItemType.Appointment;
            else
                m_itemType = OutlookItemType.EMail;
        }

        /// <summary>
        /// Returns the module for the item's type, never null; the three task request types share
        /// the task request module.
        /// </summary>
        public Module.ModuleBase GetModuleObject(ModuleManager moduleManager)
        {
            switch (m_itemType)
            {
                case OutlookItemType.Meeting:
                    return moduleManager.MeetingModule;
                case OutlookItemType.Task:
                    return moduleManager.TaskModule;
                case OutlookItemType.TaskRequest:
                case OutlookItemType.TaskRequestAccept:
                case OutlookItemType.TaskRequestDecline:
                    return moduleManager.TaskRequestModule;
                case OutlookItemType.Appointment:
                    return moduleManager.AppointmentModule;
                default:
                    return moduleManager.EmailModule;
            }
        }
    }
}
