/*
 * Lists the kinds of Outlook item the program tells apart; members take implicit values counting
 * from zero in declaration order.
 */
namespace brareLor {
    /// <summary>
    ///<para>Represents enumerator OutlookItemType.</para></summary>
    public enum OutlookItemType {
        
        EMail,
        
        Meeting,
        
        Task,
        
        TaskRequest,
        
        TaskRequestAccept,
        
        TaskRequestDecline,
        
        Appointment,
    }
}
