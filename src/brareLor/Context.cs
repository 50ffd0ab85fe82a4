using brareLor.DataLayer;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace brareLor
{
    /// <summary>
    /// Shared add-in context: the add-in module, its string table, its data access and the
    /// Outlook application. One instance is created at startup and handed to every module and screen.
    /// </summary>
    public class Context
    {
        public Context(AddinModule addinModule)
        {
            this.addinModule = addinModule;
            GetCultureInfo = new melsaTra.ResourceHandler();
            DataAccess = new brareLorDataAccess();
        }

        public AddinModule addinModule { get; private set; }

        /// <summary>The string table, read through m_resourceManger.</summary>
        public melsaTra.ResourceHandler GetCultureInfo { get; private set; }

        public brareLorDataAccess DataAccess { get; private set; }

        public Outlook._Application ProjectApplication
        {
            get { return addinModule.OutlookApp; }
        }
    }
}
