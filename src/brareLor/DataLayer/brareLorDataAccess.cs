/*
 * Builds SQL Server Compact commands for a notes table and a settings table and hands them to
 * SqlHelper, which runs them against the database. Writes build parameters from a column-to-value
 * dictionary and pass a select, an insert and an update statement together to
 * SqlHelper.InsertOrUpdate. Reads return the resulting DataTable. The reply-all flag is derived
 * from the settings row read by GettZirrSettings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;

namespace brareLor.DataLayer
{
    public class brareLorDataAccess
    {
        /// <summary>
        /// Turns each dictionary entry into a parameter named "@" plus the key. The same dictionary
        /// also names the insert columns, so every key must be a real column of tableName.
        /// </summary>
        public int InsertOrUpdateNotes(Dictionary<string, string> columns, string tableName)
        {
            List<SqlCeParameter> sqlParams = new List<SqlCeParameter>();
            foreach (string colName in columns.Keys)
            {
                // A null value is sent as DBNull.Value, so the column is stored as SQL NULL rather
                // than failing to bind.
                if (columns[colName] != null)
                {
                    sqlParams.Add(new SqlCeParameter("@" + colName, columns[colName]));
                }
                else
                {
                    sqlParams.Add(new SqlCeParameter("@" + colName, System.DBNull.Value));
                }
            }

            // The select and update statements look the row up by the id parameter, so the
            // dictionary has to contain an Id key to supply it.
            string selectStatement = string.Format("SELECT 1 FROM {0} WHERE Id = @id", tableName);
            // Columns and parameter names both come from enumerating the same dictionary, so they
            // line up. For example, {Id:"5", Description:null} gives "INSERT INTO t
            // (Id,Description) values (@Id,@Description)", with Description bound as NULL.
            string insertStatement = string.Format("INSERT INTO {0} ({1}) values ({2})",
                                                    tableName,
                                                    string.Join(",", columns.Keys),
                                                    string.Join(",", sqlParams.Select(r=> r.ParameterName).ToArray()));
            // The update names a fixed set of columns, so the dictionary must include Description,
            // SavedDateTime, LastModifiedDate and FolderPath keys for it to bind.
            string updateStatement = string.Format("UPDATE {0} SET DESCRIPTION=@DESCRIPTION,SavedDateTime=@SavedDateTime,LastModifiedDate=@LastModifiedDate,FolderPath=@FolderPath WHERE ID=@ID", tableName);


            return SqlHelper.InsertOrUpdate(insertStatement, updateStatement, selectStatement,
                                              sqlParams);

        }

        public DataTable GetNotesDescription(string id,string tableName)
        {
            List<SqlCeParameter> sqlParams = new List<SqlCeParameter>();
            sqlParams.Add(new SqlCeParameter("@id", id));

            string commandText = string.Format("SELECT DESCRIPTION,SAVEDDATETIME FROM {0} WHERE ID=@ID", tableName);
            return SqlHelper.GetSelectedValue(commandText, sqlParams);
        }

        public void DeleteNotes(string id)
        {
             List<SqlCeParameter> sqlParams = new List<SqlCeParameter>();
             sqlParams.Add(new SqlCeParameter("@id", id));

            // The table name is fixed here, unlike the other note methods, which take it as an
            // argument.
            string commandText = string.Format("Delete FROM {0} WHERE ID=@ID", "tbl_Notes");
            SqlHelper.GetSelectedValue(commandText, sqlParams);
        }

        public DataTable GetQueryResult(string tableName,List<string> parametersList)
        {
            string commandText = "Select * from " + tableName.Trim();
            List<SqlCeParameter> sqlParams = new List<SqlCeParameter>();
            return SqlHelper.GetSelectedValue(commandText, sqlParams);
        }


        internal DataTable GetAllNotes()
        {
            string commandText = "Select * from tbl_Notes";
            List<SqlCeParameter> sqlParams = new List<SqlCeParameter>();
            return SqlHelper.GetSelectedValue(commandText, sqlParams);
        }

        internal DataTable GettZirrSettings()
        {
            // Settings are kept in a single row whose ID is 1.
            string commandText = "Select * from tbl_Settings where ID=1";
            List<SqlCeParameter> sqlParams = new List<SqlCeParameter>();
            return SqlHelper.GetSelectedValue(commandText, sqlParams);
        }

        internal int InsertOrUpdateSettings(Dictionary<string, string> columns, string tableName)
        {
            List<SqlCeParameter> sqlParams = new List<SqlCeParameter>();
            foreach (string colName in columns.Keys)
            {
                if (columns[colName] != null)
                {
                    sqlParams.Add(new SqlCeParameter("@" + colName, columns[colName]));
                }
                else
                {
                    sqlParams.Add(new SqlCeParameter("@" + colName, System.DBNull.Value));
                }
            }

            string selectStatement = string.Format("SELECT 1 FROM {0} WHERE Id = @id", tableName);
            string insertStatement = string.Format("INSERT INTO {0} ({1}) values ({2})",
                                                    tableName,
                                                    string.Join(",", columns.Keys),
                                                    string.Join(",", sqlParams.Select(r => r.ParameterName).ToArray()));
            // Only LastModifiedDate and NotifyReplyAll are changed when the settings row already
            // exists.
            string updateStatement = string.Format("UPDATE {0} SET LastModifiedDate=@LastModifiedDate,NotifyReplyAll=@NotifyReplyAll WHERE ID=@ID", tableName);


            return SqlHelper.InsertOrUpdate(insertStatement, updateStatement, selectStatement,
                                              sqlParams);
        }

        internal bool IsReplyAllNotificationEnabled()
        {
            bool enable = false;
            DataTable settingsDT = GettZirrSettings();
            // With no settings row, the method returns false.
            if (settingsDT.Rows.Count > 0)
            {
                // The stored value is read as text and parsed. Only "True" or "False", in any
                // letter case, parse without an exception.
                enable = Boolean.Parse( settingsDT.Rows[0]["NotifyReplyAll"].ToString());
            }
            return enable;
        }
    }
}
