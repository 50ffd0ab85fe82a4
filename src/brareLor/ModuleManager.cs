/*
 * Builds the five project modules from one shared Context and initializes each in a fixed order,
 * exposing them through read-only properties.
 */
using System.Net.Mail;

namespace brareLor
{
    public class ModuleManager
    {
        /// <summary>
        /// The single Context handed to every module created in DoInitialize.
        /// </summary>
        private readonly Context m_Context;

        public ModuleManager(Context Context)
        {
            m_Context = Context;
        }

        /// <summary>
        /// Each module is constructed and initialized before the next is created; until this runs,
        /// every module property is null.
        /// </summary>
        public void DoInitialize()
        {
            MeetingModule = new Module.Project.MeetingModule(m_Context);
            MeetingModule.InitializeModule();

            EmailModule = new Module.Project.EmailModule(m_Context);
            EmailModule.InitializeModule();

            TaskModule = new Module.Project.TaskModule(m_Context);
            TaskModule.InitializeModule();

            TaskRequestModule = new Module.Project.TaskRequestModule(m_Context);
            TaskRequestModule.InitializeModule();

            AppointmentModule = new Module.Project.AppointmentModule(m_Context);
            AppointmentModule.InitializeModule();
        }

        public void DoFinalize()
        {

        }

        /// <summary>
        /// Only DoInitialize assigns these, so calling it again replaces every module.
        /// </summary>
        public Module.Project.EmailModule EmailModule { get; private set; }

        public Module.Project.TaskModule TaskModule { get; private set; }

        public Module.Project.TaskRequestModule TaskRequestModule { get; private set; }

        public Module.Project.MeetingModule MeetingModule { get; private set; }

        public Module.Project.AppointmentModule AppointmentModule { get; private set; }
    }
}
