using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;

namespace brareLor.DataLayer
{
    public class SqlHelper : SqlDataAccess
    {
        /// <summary>
        /// Runs the update when the select finds the row, else the insert; returns the rows affected.
        /// </summary>
        public static int InsertOrUpdate(string insert, string update, string select, List<SqlCeParameter> parameters)
        {
            using (SqlCeConnection connection = new SqlCeConnection(m_connectionString))
            using (SqlCeCommand command = new SqlCeCommand(select, connection))
            {
                connection.Open();
                command.Parameters.AddRange(parameters.ToArray());
                command.CommandText = command.ExecuteScalar() != null ? update : insert;
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs the command and returns its rows (an empty table for a statement with none).
        /// </summary>
        public static DataTable GetSelectedValue(string text, List<SqlCeParameter> parameters)
        {
            DataTable table = new DataTable();
            using (SqlCeConnection connection = new SqlCeConnection(m_connectionString))
            using (SqlCeCommand command = new SqlCeCommand(text, connection))
            using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(command))
            {
                command.Parameters.AddRange(parameters.ToArray());
                adapter.Fill(table);
            }
            return table;
        }
    }
}
