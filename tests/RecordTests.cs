/*
 * Tests save, list, update, load and duplicate-check the inheritance, authentication and family
 * guidance records through DAL_Login. Each Save helper stores one record and reads it straight
 * back by its barcode in Single mode, so the tests have its RecId and stored columns. The listing
 * calls take a mode of Single, Range or All, and any other mode gives no rows. Barcodes carry
 * Db.Run, so the tests expect a range from b-1 to b-2 to hold exactly their own two records.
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
    /// The inheritance, authentication and family guidance forms' jobs.
    /// </summary>
    public class RecordTests
    {
        /// <summary>
        /// Has a time of day, so the read-back check shows that the hours and minutes are kept, not
        /// just the date.
        /// </summary>
        private static readonly DateTime Opened = new DateTime(2024, 3, 5, 10, 30, 0);
        private readonly DAL_Login dal = new DAL_Login();

        private DataRow SaveInheritance(string barcode, string caseno, string user)
        {
            Assert.True(dal.Save_Inheritance(barcode, caseno, "Party1", "Heir1", user, "No", "New", Opened,
                "P2", "P3", "P4", "P5", "P6", "P7", "P8", "P9", "P10", "H2", "H3", "H4", "H5", "H6", "H7", "H8", "H9", "H10"));
            return dal.GetInheritanceDate("Single", barcode, null).Tables[0].Rows[0];
        }

        /// <summary>
        /// Authentication takes a box barcode but its Update call takes none, so the test below
        /// checks that the box barcode survives an update.
        /// </summary>
        private DataRow SaveAuthentication(string barcode, string caseno, string user)
        {
            Assert.True(dal.Save_Authentication(barcode, caseno, "Party1", "Party2", user, "No", "New", Opened,
                "P3", "P4", "P5", "P6", "P7", "P8", "P9", "P10", "BOX-" + barcode));
            return dal.GetAuthDate("Single", barcode, null).Tables[0].Rows[0];
        }

        /// <summary>
        /// Family guidance takes no opening date; its second party comes back as Heir_Name, as a
        /// test below checks.
        /// </summary>
        private DataRow SaveFamilyGuidance(string barcode, string caseno, string user)
        {
            Assert.True(dal.Save_FamilyGuidance(barcode, caseno, "Party1", "Party2", user, "No", "New",
                "P3", "P4", "P5", "P6", "P7", "P8", "P9", "P10"));
            return dal.GetFamilyGuidanceDate("Single", barcode, null).Tables[0].Rows[0];
        }

        [Fact]
        public void InheritanceIsSavedListedByTypeAndUpdated()
        {
            string b = "I" + Db.Run;
            DataRow first = SaveInheritance(b + "-1", "IC" + Db.Run, "clerk");
            DataRow second = SaveInheritance(b + "-2", "IC2" + Db.Run, "clerk");
            Assert.Equal("IC" + Db.Run, first["Case_No"]);
            Assert.Equal(Opened, first["File_Opening_Date"]);
            Assert.Equal("Heir1", first["Heir_Name"]);
            // Heir and party columns follow different naming patterns, HeirName10 and
            // Name_Of_The_Party10.
            Assert.Equal("H10", first["HeirName10"]);
            Assert.Equal("P10", first["Name_Of_The_Party10"]);

            int[] both = { (int)first["RecId"], (int)second["RecId"] };
            // Range returns both records, in the order in which they were saved.
            Assert.Equal(both, Db.RecIds(dal.GetInheritanceDate("Range", b + "-1", b + "-2")));
            // All returns every inheritance record, so the result is narrowed to this run's two
            // with Intersect, which keeps All's order.
            Assert.Equal(both, Db.RecIds(dal.GetInheritanceDate("All", null, null)).Intersect(both));
            // A mode other than Single, Range or All gives no rows.
            Assert.Empty(Db.RecIds(dal.GetInheritanceDate("Other", b + "-1", b + "-2")));

            // The record to change is chosen by RecId, here both[0], and every field is rewritten,
            // including the opening date moved by one day.
            Assert.True(dal.Update_Inheritance(b + "-1", "IC3" + Db.Run, "New party", "New heir", "clerk", "Yes", "Done", Opened.AddDays(1), both[0],
                "P2", "P3", "P4", "P5", "P6", "P7", "P8", "P9", "P10", "H2", "H3", "H4", "H5", "H6", "H7", "H8", "H9", "New H10"));
            DataRow updated = dal.GetInheritanceDate("Single", b + "-1", null).Tables[0].Rows[0];
            Assert.Equal("IC3" + Db.Run, updated["Case_No"]);
            Assert.Equal("New heir", updated["Heir_Name"]);
            Assert.Equal("New H10", updated["HeirName10"]);
            Assert.Equal(Opened.AddDays(1), updated["File_Opening_Date"]);
            // The second record keeps its case number, so the update changed only the record with
            // that RecId.
            Assert.Equal("IC2" + Db.Run, dal.GetInheritanceDate("Single", b + "-2", null).Tables[0].Rows[0]["Case_No"]);
        }

        [Fact]
        public void AuthenticationIsSavedListedAndUpdatedKeepingItsBoxBarcode()
        {
            string b = "A" + Db.Run;
            DataRow first = SaveAuthentication(b + "-1", "AC" + Db.Run, "clerk");
            DataRow second = SaveAuthentication(b + "-2", "AC" + Db.Run, "clerk");
            Assert.Equal("Party2", first["Name_Of_The_Party2"]);
            Assert.Equal("BOX-" + b + "-1", first["Boxbarcode"]);
            Assert.Equal(new[] { (int)first["RecId"], (int)second["RecId"] }, Db.RecIds(dal.GetAuthDate("Range", b + "-1", b + "-2")));

            Assert.True(dal.Update_Authentication(b + "-1", "AC2" + Db.Run, "Party1", "New party2", "clerk", "Yes", "Done", Opened, (int)first["RecId"],
                "P3", "P4", "P5", "P6", "P7", "P8", "P9", "New P10"));
            DataRow updated = dal.GetAuthDate("Single", b + "-1", null).Tables[0].Rows[0];
            Assert.Equal("AC2" + Db.Run, updated["Case_No"]);
            Assert.Equal("New party2", updated["Name_Of_The_Party2"]);
            Assert.Equal("New P10", updated["Name_Of_The_Party10"]);
            Assert.Equal("BOX-" + b + "-1", updated["Boxbarcode"]);
        }

        [Fact]
        public void FamilyGuidanceIsSavedListedAndUpdated()
        {
            string b = "F" + Db.Run;
            DataRow first = SaveFamilyGuidance(b + "-1", "FC" + Db.Run, "clerk");
            DataRow second = SaveFamilyGuidance(b + "-2", "FC" + Db.Run, "clerk");
            Assert.Equal("Party2", first["Heir_Name"]);
            Assert.Equal(new[] { (int)first["RecId"], (int)second["RecId"] }, Db.RecIds(dal.GetFamilyGuidanceDate("Range", b + "-1", b + "-2")));

            Assert.True(dal.Update_FamilyGuidance(b + "-1", "FC2" + Db.Run, "Party1", "New party2", "clerk", "Yes", "Done", (int)first["RecId"],
                "P3", "P4", "P5", "P6", "P7", "P8", "P9", "New P10"));
            DataRow updated = dal.GetFamilyGuidanceDate("Single", b + "-1", null).Tables[0].Rows[0];
            Assert.Equal("FC2" + Db.Run, updated["Case_No"]);
            Assert.Equal("New party2", updated["Name_Of_The_Party2"]);
            Assert.Equal("New P10", updated["Name_Of_The_Party10"]);
        }

        [Fact]
        public void DuplicateChecksBeforeASaveFindBarcodesOfAnyFormAndCaseNumbersOfTheirForm()
        {
            string b = "DS" + Db.Run;
            SaveInheritance(b + "-1", "DSC" + Db.Run, "clerk");
            SaveFamilyGuidance(b + "-2", "DSF" + Db.Run, "clerk");

            Assert.True(dal.IsFileBarcodeExists(b + "-1"));
            // The barcode check spans forms, so the family guidance barcode is found too.
            Assert.True(dal.IsFileBarcodeExists(b + "-2"));
            Assert.False(dal.IsFileBarcodeExists(b + "-3"));
            Assert.True(dal.IsCaseNoExists("DSC" + Db.Run, "Inheritance"));
            // Case numbers are checked only within the named form, so the inheritance case number
            // isn't found under FamilyGuidance.
            Assert.False(dal.IsCaseNoExists("DSC" + Db.Run, "FamilyGuidance"));
            Assert.False(dal.IsCaseNoExists("DSX" + Db.Run, "Inheritance"));
        }

        [Fact]
        public void DuplicateChecksBeforeAnUpdateLeaveOutTheRecordBeingEdited()
        {
            string b = "DU" + Db.Run;
            int edited = (int)SaveInheritance(b + "-1", "DUC" + Db.Run, "clerk")["RecId"];
            // The record being edited doesn't count as a duplicate of its own barcode or case
            // number.
            Assert.False(dal.IsFileBarcodeExistsduringUpdate(b + "-1", "Inheritance", edited));
            Assert.False(dal.IsCaseNoExistsduringUpdate("DUC" + Db.Run, "Inheritance", edited));

            // An authentication record with the same case number: its barcode counts under
            // Inheritance because barcodes are checked across forms, but its case number doesn't
            // count because case numbers stay within a form.
            SaveAuthentication(b + "-2", "DUC" + Db.Run, "clerk");
            Assert.True(dal.IsFileBarcodeExistsduringUpdate(b + "-2", "Inheritance", edited));
            Assert.False(dal.IsCaseNoExistsduringUpdate("DUC" + Db.Run, "Inheritance", edited));

            SaveInheritance(b + "-3", "DUC" + Db.Run, "clerk");
            // A second inheritance record with the same case number is a duplicate of the edited
            // one.
            Assert.True(dal.IsCaseNoExistsduringUpdate("DUC" + Db.Run, "Inheritance", edited));
        }

        [Fact]
        public void ARecordIsLoadedByItsFormAndId()
        {
            string b = "L" + Db.Run;
            int id = (int)SaveAuthentication(b, "LC" + Db.Run, "clerk")["RecId"];

            // The form name selects which records the RecId is looked up in, so an authentication
            // record is loaded here as a single row.
            DataTable loaded = dal.GetInheritanceDataByrecID("Authentication", id).Tables[0];
            Assert.Equal(b, Assert.Single(loaded.Rows.Cast<DataRow>())["Filebarcode"]);
            // An unused RecId gives an empty table.
            Assert.Empty(dal.GetInheritanceDataByrecID("Authentication", int.MaxValue).Tables[0].Rows);
        }

        [Fact]
        public void LastRecordSavedIsTheLoggedInUsersNewestOfThatForm()
        {
            string b = "LR" + Db.Run;
            string user = "lr" + Db.Run;
            // The user saves two records and another user saves a newer one, so the result must be
            // b-2, the user's newest, and not b-3.
            SaveFamilyGuidance(b + "-1", "LRC" + Db.Run, user);
            SaveFamilyGuidance(b + "-2", "LRC" + Db.Run, user);
            SaveFamilyGuidance(b + "-3", "LRC" + Db.Run, "other" + Db.Run);

            // LastRecordSaved takes its user from SQLConnector.Currentloginuser, not from an
            // argument, so the user is set here.
            SQLConnector.Currentloginuser = user;
            Assert.Equal(b + "-2", Assert.Single(dal.LastRecordSaved("FamilyGuidance").Tables[0].Rows.Cast<DataRow>())["Filebarcode"]);
            // The user has no inheritance records, so that form returns none.
            Assert.Empty(dal.LastRecordSaved("Inheritance").Tables[0].Rows);
            SQLConnector.Currentloginuser = "nobody" + Db.Run;
            // A user with no saved records gets an empty table.
            Assert.Empty(dal.LastRecordSaved("FamilyGuidance").Tables[0].Rows);
        }
    }
}
