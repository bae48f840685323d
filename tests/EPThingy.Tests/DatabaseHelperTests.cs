/*
 * Tests DatabaseHelper directly, without a window. NewDatabase points XDG_DATA_HOME at a new
 * temporary folder before building the helper, so each test starts with an empty Designers table.
 */
namespace EPThingy.Tests
{
    public class DatabaseHelperTests
    {
        private static DatabaseHelper NewDatabase()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", App.NewDataHome());
            var db = new DatabaseHelper("EPThingy");
            db.Initialize();
            return db;
        }

        /// <summary>
        /// The cast to string assumes every row has a Name, which holds for all rows these tests
        /// store.
        /// </summary>
        private static List<string> Names(DatabaseHelper db, string text) =>
            db.SearchDesigners(text).Rows.Cast<System.Data.DataRow>().Select(r => (string)r["Name"]).ToList();

        [Fact]
        public void Search_matches_any_field_letter_case_aside_ordered_by_name()
        {
            var db = NewDatabase();
            db.InsertDesigner(new Designer { Name = "Cy", Email = "CY@Example.org" });
            db.InsertDesigner(new Designer { Name = "Ada", Telephone = "555-0100" });
            db.InsertDesigner(new Designer { Name = "Bob", State = "CA", Fax = "555-0199" });

            // "  " trims to blank and returns all rows, sorted by Name although they were inserted
            // as Cy, Ada, Bob.
            Assert.Equal(new[] { "Ada", "Bob", "Cy" }, Names(db, "  "));
            // The case-insensitive match finds Cy through the Email field alone.
            Assert.Equal(new[] { "Cy" }, Names(db, "example.ORG"));
            Assert.Equal(new[] { "Ada", "Bob" }, Names(db, "555-01"));
            // "%" matches nothing because instr searches for it literally.
            Assert.Empty(Names(db, "%"));
        }

        [Fact]
        public void Update_and_delete_tell_whether_a_row_was_changed()
        {
            var db = NewDatabase();
            long id = db.InsertDesigner(new Designer { Name = "Ada", City = "Boston" });

            // City is left unset in the update, so it is cleared to NULL, as the next line checks.
            Assert.True(db.UpdateDesigner(new Designer { Id = id, Name = "Ada" }));
            Assert.Equal(DBNull.Value, db.SearchDesigners("").Rows[0]["City"]);
            Assert.False(db.UpdateDesigner(new Designer { Id = id + 1, Name = "Nobody" }));
            Assert.False(db.DeleteDesigner(id + 1));
            Assert.True(db.DeleteDesigner(id));
            // The only row was just deleted, so nothing is left to clear.
            Assert.Equal(0, db.ClearDesigners());
        }

        [Fact]
        public void Import_reads_columns_by_header_name_trims_and_skips_rows_without_a_name()
        {
            var db = NewDatabase();
            var path = App.NewDataHome() + ".csv";
            // The header has its columns in another order, in mixed case and with an unknown Notes
            // column. The second row has no Name, and the third is too short to reach City.
            File.WriteAllText(path,
                "email,Notes,NAME,City\r\n" +
                "ada@example.org,ignored, Ada ,   \r\n" +
                "bob@example.org,no name,,Boston\r\n" +
                "cy@example.org,short row,Cy\r\n");

            var result = db.ImportDesignersFromCsv(path);

            Assert.Equal(2, result.ImportedCount);
            Assert.Equal(1, result.SkippedCount);
            var rows = db.SearchDesigners("").Rows;
            // " Ada " is trimmed, the blank City becomes NULL, and the row without a Name is
            // counted as skipped.
            Assert.Equal(new object[] { "Ada", DBNull.Value, "ada@example.org" }, new[] { rows[0]["Name"], rows[0]["City"], rows[0]["Email"] });
            Assert.Equal(new object[] { "Cy", DBNull.Value, "cy@example.org" }, new[] { rows[1]["Name"], rows[1]["City"], rows[1]["Email"] });
        }
    }
}
