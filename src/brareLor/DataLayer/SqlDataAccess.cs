using System.IO;
using System;
using System.Reflection;
using System.Text.RegularExpressions;

namespace brareLor.DataLayer
{
    public abstract class SqlDataAccess
    {
        protected static readonly string m_connectionString;
        /// <summary>
        /// Runs once per AppDomain, so the data path is fixed from then on.
        /// </summary>
        static SqlDataAccess()
        {
            m_connectionString = GetConnString();
        }

        private static string GetConnString()
        {
            string p = System.Environment.GetFolderPath (
			    System.Environment.SpecialFolder.ApplicationData
			    );
            var codeBase = Assembly.GetExecutingAssembly().CodeBase;
            UriBuilder uri = new UriBuilder(codeBase);
            string path = Uri.UnescapeDataString(uri.Path);
            p = Path.GetDirectoryName(path);
            // Every folder named "bin" in the path is replaced, e.g. C:\App\bin\Debug becomes
            // C:\App\Data\Debug; a name that only holds the letters, such as Robin, stays.
            p = Regex.Replace(p, @"(?<=^|[\\/])bin(?=[\\/]|$)", "Data");

            // The |DataDirectory| in the connection string resolves from this value.
            AppDomain.CurrentDomain.SetData(
                   "DataDirectory",
                 p);
            return "Data Source= |DataDirectory|\\brareLor.sdf;Password=YOUR_DATABASE_PASSWORD;LCID= 1033";
        }
    }
}
