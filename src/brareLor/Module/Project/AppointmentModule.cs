namespace brareLor.Module.Project
{
    /// <summary>
    /// Handles incoming appointment items as task requests are handled: processing only resolves the
    /// MAPI namespace and the Inbox.
    /// </summary>
    public class AppointmentModule : TaskRequestModule
    {
        public AppointmentModule(Context context) :
            base(context)
        {
        }
    }
}
