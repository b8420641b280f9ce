/*
 * Tests drive DAL_Login against a live database: NewBatch registers a batch, SaveFile stores a
 * primary court file in it, and each test reads the records back through the listing, search,
 * lookup and report calls. Barcodes, case numbers, departments and report users are built from
 * Db.Run, so records from earlier runs can't change the counts and single-row checks.
 * SQLConnector.Currentloginuser is static and several tests set it, so these tests rely on running
 * one at a time, which Db's assembly attribute arranges.
 */
namespace Courts_Indexing.Tests
{
    using System;
    using System.Data;
    using System.Linq;
    using Courts_Indexing.DataAccessLayer;
    using SqlDataBaseClass;
    using Xunit;

    /// <summary>
    /// The civil court batch and primary court jobs, the case types and the file count report.
    /// </summary>
    public class CivilCourtTests
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test gets its own DAL_Login.
        /// </summary>
        private readonly DAL_Login dal = new DAL_Login();

        /// <summary>
        /// Saves one primary court file with fixed party names and values derived from the barcode.
        /// For barcode P5 that gives box BOX-P5, police case PC-P5 and PP-P5. The case type is
        /// always Rent, which the lookup test filters on. Mode Update with a recId rewrites that
        /// record, and the default empty closing date is read back as DBNull.
        /// </summary>
        private void SaveFile(int batch, string barcode, string caseno, string user, string stage, string department,
            string opening = "2024-01-05", string closing = "", string mode = "Insert", int recId = 0)
        {
            Assert.True(dal.Save_PrimaryCivilCourt(batch, barcode, caseno, "Party1", "Party2", user, "No", "New",
                "P3", "P4", "P5", "P6", "P7", "P8", "P9", "P10", "BOX-" + barcode, opening, closing, "N-" + barcode, mode, recId,
                stage, department, "PC-" + barcode, "PP-" + barcode, "Civil", "Rent"));
        }

        /// <summary>
        /// Registers a Civil batch and returns its new RecId; the tests expect the batch to record
        /// the login user as CreatedUser, so the user is set first.
        /// </summary>
        private int NewBatch()
        {
            SQLConnector.Currentloginuser = "clerk";
            return dal.Save_BatchRegistration_Civilcourt("Insert", 0, "Civil");
        }

        [Fact]
        public void BatchesAreRegisteredAndUpdatedAndAnUnknownModeGivesMinusOne()
        {
            // A user unique to this run lets the CreatedUser check match only this run's batch.
            SQLConnector.Currentloginuser = "reg" + Db.Run;
            int id = dal.Save_BatchRegistration_Civilcourt("Insert", 0, "Civil");
            Assert.True(id > 0);
            // Update returns the same RecId instead of a new one, and the listing below shows that
            // the court type changed.
            Assert.Equal(id, dal.Save_BatchRegistration_Civilcourt("Update", id, "Criminal"));

            DataRow batch = dal.Getbatches_CivilCourt().Tables[0].Rows.Cast<DataRow>().Single(r => (int)r["RecId"] == id);
            Assert.Equal("Criminal", batch["CourtType"]);
            Assert.Equal("reg" + Db.Run, batch["CreatedUser"]);

            int shown;
            // An unknown mode shows one message box and returns -1; ClosingMessageBoxes closes the
            // box so the call can return, and counts it in shown.
            Assert.Equal(-1, Db.ClosingMessageBoxes(() => dal.Save_BatchRegistration_Civilcourt("Other", id, "Civil"), out shown));
            Assert.Equal(1, shown);
        }

        [Fact]
        public void BatchesAreListedAndFoundOnceByBatchIdBarcodeOrCaseNumberWithinTheDepartment()
        {
            int id = NewBatch();
            string dept = "D" + Db.Run;
            // Two files in the same batch share one case number, so each search must still return
            // the batch once, not once per file.
            SaveFile(id, "S" + Db.Run + "-1", "SC" + Db.Run, "clerk", "Scanned", dept);
            SaveFile(id, "S" + Db.Run + "-2", "SC" + Db.Run, "clerk", "Scanned", dept);

            Assert.Contains(id, Db.RecIds(dal.Getbatches_CivilCourt()));
            Assert.Equal(new[] { id }, Db.RecIds(dal.Getbatches_CivilCourtBySearch("BatchId", id.ToString(), dept)));
            Assert.Equal(new[] { id }, Db.RecIds(dal.Getbatches_CivilCourtBySearch("FileBarcode", "S" + Db.Run + "-2", dept)));
            Assert.Equal(new[] { id }, Db.RecIds(dal.Getbatches_CivilCourtBySearch("CaseNo", "SC" + Db.Run, dept)));
            // The same barcode under another department finds nothing, so the search is confined
            // to the department.
            Assert.Empty(Db.RecIds(dal.Getbatches_CivilCourtBySearch("FileBarcode", "S" + Db.Run + "-2", "other")));
            // A barcode searched as a case number finds nothing, so the first argument selects the
            // column that is compared.
            Assert.Empty(Db.RecIds(dal.Getbatches_CivilCourtBySearch("CaseNo", "S" + Db.Run + "-2", dept)));
        }

        [Fact]
        public void APrimaryCourtFileIsSavedLookedUpLoadedAndUpdated()
        {
            int batch = NewBatch();
            string barcode = "P" + Db.Run;
            SaveFile(batch, barcode, "PC" + Db.Run, "clerk", "Scanned", "Civil");

            // The lookup matches both case number and case type; SaveFile always saves Rent, so
            // Other finds nothing.
            DataRow found = Assert.Single(dal.GetLookupPrimaryCourtsFiles("PC" + Db.Run, "Rent").Tables[0].Rows.Cast<DataRow>());
            Assert.Empty(dal.GetLookupPrimaryCourtsFiles("PC" + Db.Run, "Other").Tables[0].Rows);
            int id = (int)found["RecId"];
            DataRow loaded = dal.GetPrimarycourtDataByRecId(id).Tables[0].Rows[0];
            Assert.Equal(batch, loaded["BatchrefId"]);
            Assert.Equal(barcode, loaded["Filebarcode"]);
            Assert.Equal("P10", loaded["NameofParty10"]);
            Assert.Equal("PC-" + barcode, loaded["PoliceCaseNo"]);
            // The opening date sent as the text 2024-01-05 comes back as a DateTime, and the empty
            // closing date comes back as DBNull.
            Assert.Equal(new DateTime(2024, 1, 5), loaded["CaseOpeningDate"]);
            Assert.Equal(DBNull.Value, loaded["CaseClosingDate"]);

            // Update mode with the found RecId changes the stage and both dates of the same
            // record.
            SaveFile(batch, barcode, "PC" + Db.Run, "clerk", "Indexed", "Civil", "2024-01-06", "2024-02-01", "Update", id);
            loaded = dal.GetPrimarycourtDataByRecId(id).Tables[0].Rows[0];
            Assert.Equal("Indexed", loaded["Stage"]);
            Assert.Equal(new DateTime(2024, 1, 6), loaded["CaseOpeningDate"]);
            Assert.Equal(new DateTime(2024, 2, 1), loaded["CaseClosingDate"]);
            // An unused RecId gives an empty table, not an error.
            Assert.Empty(dal.GetPrimarycourtDataByRecId(int.MaxValue).Tables[0].Rows);
        }

        [Fact]
        public void ABatchListsItsFilesByCourtTypeAndItsReferencesByDepartment()
        {
            int batch = NewBatch();
            SaveFile(batch, "R" + Db.Run + "-1", "RC1", "clerk", "Scanned", "Civil");
            SaveFile(batch, "R" + Db.Run + "-2", "RC2", "clerk", "Scanned", "Civil");
            SaveFile(batch, "R" + Db.Run + "-3", "RC3", "clerk", "Scanned", "Family");

            // All three files come back for Civil, including the one saved under department
            // Family, and none come back for Criminal.
            Assert.Equal(3, dal.GetCivilCourtFilesByBatchRef("Civil", batch).Tables[0].Rows.Count);
            Assert.Empty(dal.GetCivilCourtFilesByBatchRef("Criminal", batch).Tables[0].Rows);

            // References are filtered by department as well: only the two Civil files, in save
            // order, with just these four columns.
            DataTable references = dal.GetReferencesByBatchRefid("Civil", batch, "Civil").Tables[0];
            Assert.Equal(new[] { "RecId", "Filebarcode", "PrimaryCaseNo", "Boxbarcode" }, references.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(new[] { "R" + Db.Run + "-1", "R" + Db.Run + "-2" }, references.Rows.Cast<DataRow>().Select(r => (string)r["Filebarcode"]));
        }

        [Fact]
        public void CaseTypesAreThoseBeginningWithTheTextInOrder()
        {
            // CX shares only its first letter with the CT prefix, so the CT search must leave it
            // out; Beta is inserted before Alpha, so the expected order shows sorting rather than
            // insertion order.
            foreach (string type in new[] { "CT" + Db.Run + "-Beta", "CT" + Db.Run + "-Alpha", "CX" + Db.Run })
                Db.Execute("INSERT INTO CaseTypes (CaseType) VALUES (@t)", new MySqlConnector.MySqlParameter("@t", type));

            Assert.Equal(new[] { "CT" + Db.Run + "-Alpha", "CT" + Db.Run + "-Beta" },
                dal.GetCasetype("CT" + Db.Run).Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["CaseType"]));
            // An empty text matches every case type.
            Assert.Contains("CX" + Db.Run, dal.GetCasetype("").Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["CaseType"]));
        }

        [Fact]
        public void FileCountReportCountsByUserStageAndDate()
        {
            string user = "rep" + Db.Run;
            int batch = NewBatch();
            // One user saves three files: two Scanned and one Indexed, opened on 2024-01-05,
            // 2024-02-10 and 2024-01-20; only the second has a closing date.
            SaveFile(batch, "C" + Db.Run + "-1", "CC1", user, "Scanned", "Civil", "2024-01-05");
            SaveFile(batch, "C" + Db.Run + "-2", "CC2", user, "Scanned", "Civil", "2024-02-10", "2024-03-01");
            SaveFile(batch, "C" + Db.Run + "-3", "CC3", user, "Indexed", "Civil", "2024-01-20");
            // The test expects CreatedDate to be the time of saving, so a window from yesterday to
            // tomorrow covers all three files.
            string from = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"), to = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");

            // Picks this user's row out of the report's per-user counts, and fails unless exactly
            // one row matches.
            Func<DataSet, int> count = ds => Convert.ToInt32(Assert.Single(ds.Tables[0].Rows.Cast<DataRow>(), r => (string)r["CreatedUser"] == user)["FileCount"]);
            Assert.Equal(2, count(dal.getReportData("Scanned", from, to, user, "CreatedDate")));
            // All for both stage and user counts all three files.
            Assert.Equal(3, count(dal.getReportData("All", from, to, "All", "CreatedDate")));
            // Opening dates 2024-01-05 to 2024-01-20 take files 1 and 3, so both ends of the range
            // are included.
            Assert.Equal(2, count(dal.getReportData("All", "2024-01-05", "2024-01-20", user, "CaseOpeningDate")));
            // Only file 2 closed on 2024-03-01.
            Assert.Equal(1, count(dal.getReportData("All", "2024-03-01", "2024-03-01", user, "CaseClosingDate")));
            // No file was opened in 2023, so the report has no rows at all, rather than a row with
            // a count of zero.
            Assert.Empty(dal.getReportData("All", "2023-01-01", "2023-12-31", user, "CaseOpeningDate").Tables[0].Rows);
        }
    }
}
