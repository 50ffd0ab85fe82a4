/*
 * Exercises the data layer over a SQL Server Compact database file. Note rows in tbl_Notes are
 * inserted, updated, listed and deleted through brareLorDataAccess, and the reply-all setting is
 * read and written in tbl_Settings. A further test checks, in a separate AppDomain, the folder
 * that SqlDataAccess's static constructor stores as DataDirectory. Each note test makes fresh GUID
 * ids and deletes them in a finally block, so rows left by other tests cannot disturb what it
 * checks. ItemComparerTests, at the end, sorts ListView sub-items and needs no database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using brareLor.DataLayer;
using brareLor.Utility;
using Xunit;

namespace brareLor.Tests
{
    // All tests on the shared database file run in this collection, so tbl_Settings is not raced.
    [CollectionDefinition("Database")]
    public class DatabaseCollection { }

    /// <summary>
    /// Sharing the Database collection with NotesTests makes xUnit run these tests one at a time
    /// with those, never in parallel.
    /// </summary>
    [Collection("Database")]
    public class DataLayerTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test method, so every test gets its
        /// own data-access object.
        /// </summary>
        private readonly brareLorDataAccess m_data = new brareLorDataAccess();

        /// <summary>
        /// Builds the column-to-value map that InsertOrUpdateNotes takes. SavedDateTime and
        /// LastModifiedDate are derived from description: "first" gives "first saved" and "first
        /// modified", so the update test can tell which call wrote them. received may be null.
        /// </summary>
        private static Dictionary<string, string> Note(string id, string description, string folder, string subject, string received = "2024-01-02 10:00")
        {
            return new Dictionary<string, string> { { "Id", id }, { "Description", description }, { "FolderPath", folder },
                { "Subject", subject }, { "Received", received }, { "SavedDateTime", description + " saved" }, { "LastModifiedDate", description + " modified" } };
        }

        /// <summary>
        /// Reads the whole table and keeps only the rows whose Id text equals id; an empty array
        /// means the note is absent.
        /// </summary>
        private DataRow[] Rows(string id)
        {
            return m_data.GetAllNotes().Rows.Cast<DataRow>().Where(r => r["Id"].ToString() == id).ToArray();
        }

        [Fact]
        public void InsertOrUpdateNotes_InsertsFirstThenUpdatesTheFixedColumns()
        {
            string id = Guid.NewGuid().ToString();
            try
            {
                // The first call must report one affected row, and the description must then be
                // readable by id.
                Assert.Equal(1, m_data.InsertOrUpdateNotes(Note(id, "first", @"\\Mailbox\Inbox", "Hello"), "tbl_Notes"));
                Assert.Equal("first", m_data.GetNotesDescription(id, "tbl_Notes").Rows[0]["DESCRIPTION"]);

                // Same id again: one affected row, and Assert.Single proves no second row was
                // added. The expected values show Subject keeps "Hello" while the other four
                // columns take the second call's values.
                Assert.Equal(1, m_data.InsertOrUpdateNotes(Note(id, "second", @"\\Mailbox\Archive", "Changed"), "tbl_Notes"));
                DataRow row = Assert.Single(Rows(id));
                Assert.Equal(new object[] { "second", @"\\Mailbox\Archive", "second saved", "second modified", "Hello" },
                             new[] { row["Description"], row["FolderPath"], row["SavedDateTime"], row["LastModifiedDate"], row["Subject"] });
            }
            finally { m_data.DeleteNotes(id); }
        }

        [Fact]
        public void InsertOrUpdateNotes_WithoutIdFails()
        {
            Dictionary<string, string> note = Note("x", "no id", "f", "s");
            note.Remove("Id");
            // Any exception type passes, so the test pins only that a note map without an Id key
            // is refused.
            Assert.ThrowsAny<Exception>(() => m_data.InsertOrUpdateNotes(note, "tbl_Notes"));
        }

        [Fact]
        public void ListsAndDeletesNotes_NullStoredAsNull()
        {
            string a = Guid.NewGuid().ToString(), b = Guid.NewGuid().ToString();
            try
            {
                // A null received value must reach the database as NULL, which reads back as
                // DBNull.Value rather than as an empty string.
                m_data.InsertOrUpdateNotes(Note(a, "a", "f", "s", null), "tbl_Notes");
                m_data.InsertOrUpdateNotes(Note(b, "b", "f", "s"), "tbl_Notes");
                Assert.Equal(DBNull.Value, Assert.Single(Rows(a))["Received"]);
                // The table name is passed with spaces around it and a null second argument, and
                // both new ids must still be listed.
                List<string> listed = m_data.GetQueryResult(" tbl_Notes ", null).Rows.Cast<DataRow>().Select(r => r["Id"].ToString()).ToList();
                Assert.Contains(a, listed);
                Assert.Contains(b, listed);

                // After deleting a, neither the full listing nor the lookup by id may find it, and
                // b must be untouched. The finally block deletes a a second time, so DeleteNotes
                // must accept an id that has no row.
                m_data.DeleteNotes(a);
                Assert.Empty(Rows(a));
                Assert.Equal(0, m_data.GetNotesDescription(a, "tbl_Notes").Rows.Count);
                Assert.Single(Rows(b));
            }
            finally { m_data.DeleteNotes(a); m_data.DeleteNotes(b); }
        }

        [Fact]
        public void ReplyAllSetting_OffWithoutRow_KeptAndUpdated()
        {
            // Removes settings row 1 through the raw helper so the test starts without it; the
            // same statement in finally leaves the table that way again.
            SqlHelper.GetSelectedValue("DELETE FROM tbl_Settings WHERE ID=@ID", new List<SqlCeParameter> { new SqlCeParameter("@id", 1) });
            try
            {
                // With no settings row, reply-all notification reads as off.
                Assert.False(m_data.IsReplyAllNotificationEnabled());
                Dictionary<string, string> settings = new Dictionary<string, string> { { "ID", "1" }, { "NotifyReplyAll", "True" }, { "LastModifiedDate", "d1" } };
                // The first write inserts row 1. The second write with the same ID must update it,
                // so GettZirrSettings ends with a single row carrying d2.
                Assert.Equal(1, m_data.InsertOrUpdateSettings(settings, "tbl_Settings"));
                Assert.True(m_data.IsReplyAllNotificationEnabled());

                settings["NotifyReplyAll"] = "False";
                settings["LastModifiedDate"] = "d2";
                Assert.Equal(1, m_data.InsertOrUpdateSettings(settings, "tbl_Settings"));
                Assert.False(m_data.IsReplyAllNotificationEnabled());
                Assert.Equal("d2", Assert.Single(m_data.GettZirrSettings().Rows.Cast<DataRow>())["LastModifiedDate"]);
            }
            finally { SqlHelper.GetSelectedValue("DELETE FROM tbl_Settings WHERE ID=@ID", new List<SqlCeParameter> { new SqlCeParameter("@id", 1) }); }
        }

        /// <summary>
        /// Running SqlDataAccess's static constructor sets DataDirectory in the current domain. It
        /// is static so DoCallBack can run it inside the new domain without an object from this
        /// one.
        /// </summary>
        private static void StartDataLayer() => RuntimeHelpers.RunClassConstructor(typeof(SqlDataAccess).TypeHandle);

        [Fact]
        public void DataDirectory_OnlyTheBinFolderBecomesData()
        {
            // The add-in copied under a folder whose name holds the letters, loaded on its own.
            string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // "bin" appears twice in this path: inside the name Robin and as a folder of its own.
            // The expected result, root\Robin\Data\Debug, shows only the whole folder named bin is
            // replaced.
            string bin = Path.Combine(root, "Robin", "bin", "Debug");
            Directory.CreateDirectory(bin);
            // CodeBase is a URI, so it goes through Uri to get a local path. Every file of the
            // output folder is copied so the new domain can load the assemblies from bin.
            foreach (string file in Directory.GetFiles(Path.GetDirectoryName(new Uri(typeof(DataLayerTests).Assembly.CodeBase).LocalPath)))
                File.Copy(file, Path.Combine(bin, Path.GetFileName(file)));
            // With ApplicationBase set to the copy, SqlDataAccess in that domain starts from bin.
            AppDomain domain = AppDomain.CreateDomain("Robin", null, new AppDomainSetup { ApplicationBase = bin });
            try
            {
                domain.DoCallBack(StartDataLayer);
                Assert.Equal(Path.Combine(root, "Robin", "Data", "Debug"), domain.GetData("DataDirectory"));
            }
            finally
            {
                // Unloading comes first so the copied assemblies are released before their folder
                // is deleted.
                AppDomain.Unload(domain);
                Directory.Delete(root, true);
            }
        }
    }

    public class ItemComparerTests
    {
        /// <summary>
        /// Compares two items on sub-item 1; the "x" in column 0 plays no part. Math.Sign reduces
        /// any magnitude to -1, 0 or 1.
        /// </summary>
        private static int Compare(string a, string b, SortOrder order = SortOrder.Ascending)
        {
            ItemComparer comparer = new ItemComparer(1) { Order = order };
            return Math.Sign(comparer.Compare(new ListViewItem(new[] { "x", a }), new ListViewItem(new[] { "x", b })));
        }

        [Fact]
        public void OrdersDatesNumbersThenText_DescendingFlips()
        {
            // Dates compare as dates: 2 Jan 2024 sorts after 31 Dec 2023 although "2" comes before
            // "3" as text. Likewise 9 sorts below 10 as a number, and text falls back to ordinary
            // order.
            Assert.Equal(1, Compare("2 Jan 2024", "31 Dec 2023"));
            Assert.Equal(-1, Compare("9", "10"));
            Assert.Equal(1, Compare("beta", "alpha"));
            // Descending flips the sign: 9 versus 10 gives 1 instead of -1.
            Assert.Equal(1, Compare("9", "10", SortOrder.Descending));
            // A null first item must compare as lower instead of throwing.
            Assert.Equal(-1, new ItemComparer(0).Compare(null, new ListViewItem("a")));
        }
    }
}
