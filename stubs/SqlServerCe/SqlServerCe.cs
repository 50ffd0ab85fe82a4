// Replacement for SQL Server Compact (System.Data.SqlServerCe, Windows-only) over SQLite:
// the connection, command, data adapter and parameter that brareLor's data layer uses hand on
// to Mono.Data.Sqlite. Parameter names match whatever their case, as SQL Server Compact's do.
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeParameter
    {
        public SqlCeParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public string ParameterName { get; set; }
        public object Value { get; set; }
    }

    public sealed class SqlCeConnection : IDisposable
    {
        internal readonly SqliteConnection Inner;

        public SqlCeConnection(string connectionString)
        {
            DbConnectionStringBuilder given = new DbConnectionStringBuilder { ConnectionString = connectionString };
            string dataSource = null;
            foreach (string key in given.Keys)
            {
                switch (key.ToLowerInvariant())
                {
                    case "data source":
                        dataSource = Convert.ToString(given[key]).Trim();
                        break;
                    case "password":
                    case "lcid":
                        // Accepted and ignored: SQLite has no database password and no
                        // collation locale.
                        break;
                    default:
                        throw new ArgumentException("Unknown connection option: " + key);
                }
            }
            if (string.IsNullOrEmpty(dataSource))
                throw new ArgumentException("The connection string names no Data Source.");

            const string dataDirectory = "|DataDirectory|";
            if (dataSource.StartsWith(dataDirectory, StringComparison.OrdinalIgnoreCase))
            {
                string dir = AppDomain.CurrentDomain.GetData("DataDirectory") as string
                             ?? AppDomain.CurrentDomain.BaseDirectory;
                dataSource = dir.TrimEnd('\\', '/') + "\\" + dataSource.Substring(dataDirectory.Length).TrimStart('\\', '/');
            }
            dataSource = dataSource.Replace('\\', Path.DirectorySeparatorChar);

            // As SQL Server Compact, a missing database file is an error, not a new empty database.
            SqliteConnectionStringBuilder sqlite = new SqliteConnectionStringBuilder { DataSource = dataSource, FailIfMissing = true };
            Inner = new SqliteConnection(sqlite.ConnectionString);
        }

        public void Open() { Inner.Open(); }

        public void Dispose() { Inner.Dispose(); }
    }

    public sealed class SqlCeCommand : IDisposable
    {
        // String literals and quoted names are matched too, so that only parameter tokens outside
        // them are rewritten.
        private static readonly Regex Tokens = new Regex(@"'(?:[^']|'')*'|""[^""]*""|\[[^\]]*\]|@\w+");

        private readonly SqlCeConnection m_connection;

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            CommandText = commandText;
            m_connection = connection;
            Parameters = new List<SqlCeParameter>();
        }

        public string CommandText { get; set; }
        public List<SqlCeParameter> Parameters { get; private set; }

        public object ExecuteScalar()
        {
            using (SqliteCommand command = Build())
                return command.ExecuteScalar();
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = Build())
                return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Rewrites every parameter token to the declared name it matches case-insensitively, so
        /// "@id", "@ID" and "@Id" all bind the one parameter, and binds the parameters used.
        /// </summary>
        internal SqliteCommand Build()
        {
            Dictionary<string, SqlCeParameter> declared = new Dictionary<string, SqlCeParameter>(StringComparer.OrdinalIgnoreCase);
            foreach (SqlCeParameter p in Parameters)
            {
                if (!declared.ContainsKey(p.ParameterName))
                    declared.Add(p.ParameterName, p);
            }

            SqliteCommand command = new SqliteCommand(m_connection.Inner);
            HashSet<string> bound = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            command.CommandText = Tokens.Replace(CommandText, m =>
            {
                SqlCeParameter p;
                if (m.Value[0] != '@' || !declared.TryGetValue(m.Value, out p))
                    return m.Value;
                if (bound.Add(p.ParameterName))
                    command.Parameters.Add(new SqliteParameter(p.ParameterName, p.Value));
                return p.ParameterName;
            });
            return command;
        }

        public void Dispose() { }
    }

    public sealed class SqlCeDataAdapter : IDisposable
    {
        private readonly SqlCeCommand m_selectCommand;

        public SqlCeDataAdapter(SqlCeCommand selectCommand)
        {
            m_selectCommand = selectCommand;
        }

        /// <summary>
        /// Runs the command and adds its rows to the table; the connection is opened for the call
        /// when it is closed, as DbDataAdapter.Fill does.
        /// </summary>
        public int Fill(DataTable dataTable)
        {
            using (SqliteCommand command = m_selectCommand.Build())
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(command))
                return adapter.Fill(dataTable);
        }

        public void Dispose() { }
    }
}
