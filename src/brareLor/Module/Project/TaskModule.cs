namespace brareLor.Module.Project
{
    /// <summary>
    /// Handles incoming task items as task requests are handled: processing only resolves the
    /// MAPI namespace and the Inbox.
    /// </summary>
    public class TaskModule : TaskRequestModule
    {
        public TaskModule(Context context) :
            base(context)
        {
        }
    }
}
