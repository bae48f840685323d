/*
 * Exercises the main window end to end through App: editing, search, prompts about unsaved
 * changes, erasing, CSV export and import, sending to EnergyPro, and the Help menu. Most tests
 * start on a new data folder. Replies are queued before the action that opens a dialog, and
 * app.Dialogs holds each dialog shown, in order, as "caption: text".
 */
using System.Reflection;

namespace EPThingy.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// Sets only Name, Company and City; the other fields stay null.
        /// </summary>
        private static Designer D(string name, string? company = null, string? city = null) =>
            new() { Name = name, Company = company, City = city };

        [Fact]
        public void Starts_with_an_empty_new_record()
        {
            using var app = new App();

            Assert.True(app.Form.Visible);
            Assert.Equal("T24 Designer Database", app.Form.Text);
            Assert.NotNull(app.Form.Icon);
            Assert.Empty(app.Rows());
            Assert.Equal("New record", app.Mode);
            Assert.False(app.Get<Button>("btnSave").Enabled);
            Assert.False(app.Get<Button>("btnDelete").Enabled);
            // The database file at DataHome/EPThingy/EPThingy.db shows the window opened the
            // database in the test's folder.
            Assert.True(File.Exists(Path.Combine(app.DataHome, "EPThingy", "EPThingy.db")));
        }

        [Fact]
        public void Closing_with_unsaved_changes_asks_and_Cancel_keeps_the_window()
        {
            using var app = new App();
            app.Type("txtName", "Ada");

            // The Cancel answer to the unsaved-changes prompt keeps the window open.
            app.Reply(DialogResult.Cancel);
            app.Form.Close();
            App.Pump();
            Assert.True(app.Form.Visible);
            Assert.Equal("Unsaved changes: You have unsaved changes. Do you want to save them before leaving this record?", app.Dialogs.Single());

            // The No answer discards the typed name, so the close goes through.
            app.Reply(DialogResult.No);
            app.Form.Close();
            App.Pump();
            Assert.False(app.Form.Visible);
        }

        [Fact]
        public void Add_saves_a_new_designer_that_a_restart_lists()
        {
            string dataHome;
            using (var app = new App(D("Bob")))
            {
                dataHome = app.DataHome;
                // The spaces around the name are expected to be trimmed on save; the editor then
                // shows "Ada".
                app.Type("txtName", "  Ada ");
                app.Type("txtCompany", "ACME");
                Assert.Equal("New record (unsaved)", app.Mode);

                app.Click("btnSave");

                // The list is sorted by Name, so Ada comes before Bob, which was stored first.
                Assert.Equal(new[] { "Ada", "Bob" }, app.Rows());
                Assert.Equal("Ada", app.Grid.SelectedRows.Cast<DataGridViewRow>().Single().Cells["Name"].Value);
                Assert.Equal("Editing record", app.Mode);
                Assert.Equal("Ada", app.Text("txtName"));
                Assert.Equal("", app.Text("txtFax"));
                // Both rows have a blank Fax, and it is stored as NULL, not as an empty string.
                Assert.Equal(new[] { "<null>", "<null>" }, app.Rows("Fax"));
                Assert.False(app.Get<Button>("btnSave").Enabled);
                Assert.True(app.Get<Button>("btnDelete").Enabled);
            }

            // Reopening the same folder shows that the rows persist, and a fresh start selects no
            // row.
            using var again = new App(dataHome);
            Assert.Equal(new[] { "Ada", "Bob" }, again.Rows());
            Assert.Equal(new[] { "ACME", "<null>" }, again.Rows("Company"));
            Assert.Empty(again.Grid.SelectedRows);
            Assert.Equal("New record", again.Mode);
        }

        [Fact]
        public void Edit_saves_the_change_and_keeps_the_editor_when_the_search_no_longer_matches()
        {
            using var app = new App(D("Ada", "ACME"), D("Bob"));
            app.Pick("Ada");
            Assert.Equal("ACME", app.Text("txtCompany"));
            Assert.Equal("Editing record", app.Mode);

            app.Type("txtCompany", "Analytical");
            Assert.Equal("Editing record (unsaved changes)", app.Mode);
            app.Click("btnSave");
            Assert.Equal(new[] { "Analytical", "<null>" }, app.Rows("Company"));
            Assert.Equal("Editing record", app.Mode);

            // Pump(500) waits past the search's typing pause. Renaming Ada to Zed makes the search
            // stop matching, so the list empties. The test expects the editor to keep Zed without
            // any prompt.
            app.Type("txtSearch", "ada");
            App.Pump(500);
            app.Pick("Ada");
            app.Type("txtName", "Zed");
            app.Click("btnSave");

            Assert.Empty(app.Rows());
            Assert.Empty(app.Dialogs);
            Assert.Equal("Zed", app.Text("txtName"));
            Assert.Equal("Editing record", app.Mode);
        }

        [Fact]
        public void Delete_asks_and_removes_the_row_only_on_Yes()
        {
            using var app = new App(D("Ada"), D("Bob"));
            app.Pick("Ada");

            // No leaves the record, and only the later Yes deletes it; both prompts are recorded.
            app.Reply(DialogResult.No);
            app.Click("btnDelete");
            Assert.Equal(new[] { "Ada", "Bob" }, app.Rows());
            Assert.Equal("Ada", app.Text("txtName"));

            app.Reply(DialogResult.Yes);
            app.Click("btnDelete");
            Assert.Equal(new[] { "Confirm delete: Delete this record?", "Confirm delete: Delete this record?" }, app.Dialogs);
            Assert.Equal(new[] { "Bob" }, app.Rows());
            Assert.Equal("", app.Text("txtName"));
            Assert.Equal("New record", app.Mode);
            Assert.False(app.Get<Button>("btnDelete").Enabled);
        }

        [Fact]
        public void Duplicate_then_Save_adds_a_second_row_with_the_same_values()
        {
            using var app = new App(D("Ada", "ACME", "Boston"));
            app.Pick("Ada");

            // Duplicate should enable Save right away, although the copied fields have not been
            // edited.
            app.Click("btnDuplicate");
            Assert.Equal("New record (copied from existing record)", app.Mode);
            Assert.True(app.Get<Button>("btnSave").Enabled);
            app.Click("btnSave");

            Assert.Equal(new[] { "Ada", "Ada" }, app.Rows());
            Assert.Equal(new[] { "ACME", "ACME" }, app.Rows("Company"));
            Assert.Equal(new[] { "Boston", "Boston" }, app.Rows("City"));
            // Two distinct Ids show that Save inserted a second row and did not overwrite the
            // first.
            Assert.Equal(2, app.Rows("Id").Distinct().Count());
        }

        [Fact]
        public void Search_filters_after_the_pause_at_once_on_Enter_and_Clear_Search_shows_all()
        {
            using var app = new App(D("Ada", "Analytical"), D("Bob", city: "Boston"));

            app.Type("txtSearch", "BOSTON");
            // Right after typing, the list is still unfiltered because the search waits for the
            // pause.
            Assert.Equal(2, app.Rows().Count);
            App.Pump(500);
            Assert.Equal(new[] { "Bob" }, app.Rows());

            app.Type("txtSearch", "analyt");
            // The protected OnKeyDown is invoked to press Enter, which should search at once,
            // before the pause has passed.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)!
                .Invoke(app.Get<TextBox>("txtSearch"), new object[] { new KeyEventArgs(Keys.Enter) });
            App.Pump();
            Assert.Equal(new[] { "Ada" }, app.Rows());

            app.Click("btnClearSearch");
            App.Pump(500);
            Assert.Equal(new[] { "Ada", "Bob" }, app.Rows());
            // Clearing the search still leaves no record selected.
            Assert.Equal("New record", app.Mode);
        }

        [Fact]
        public void Leaving_a_changed_record_asks_Yes_saves_No_discards_Cancel_stays()
        {
            using var app = new App(D("Ada", "ACME"), D("Bob"));
            app.Pick("Ada");
            app.Type("txtCompany", "Changed");

            // After Cancel the selection stays on Ada, and the changed text remains in the editor.
            app.Reply(DialogResult.Cancel);
            app.Pick("Bob");
            Assert.Equal("Changed", app.Text("txtCompany"));
            Assert.Equal("Ada", app.Grid.SelectedRows.Cast<DataGridViewRow>().Single().Cells["Name"].Value);

            // After No, Ada's Company in the grid is still ACME.
            app.Reply(DialogResult.No);
            app.Pick("Bob");
            Assert.Equal("Bob", app.Text("txtName"));
            Assert.Equal(new[] { "ACME", "<null>" }, app.Rows("Company"));

            app.Type("txtCompany", "Builders");
            // Yes saves Bob's change before Ada is opened.
            app.Reply(DialogResult.Yes);
            app.Pick("Ada");
            Assert.Equal(new[] { "ACME", "Builders" }, app.Rows("Company"));
            Assert.Equal("Ada", app.Text("txtName"));
            Assert.Equal("Ada", app.Grid.SelectedRows.Cast<DataGridViewRow>().Single().Cells["Name"].Value);

            app.Type("txtCompany", "Analytical");
            app.Reply(DialogResult.Yes);
            app.Click("btnNew");
            // Four prompts so far: Cancel, No, Yes, and the Yes before New.
            Assert.Equal(4, app.Dialogs.Count);
            Assert.Equal(new[] { "Analytical", "Builders" }, app.Rows("Company"));
            Assert.Equal("New record", app.Mode);
        }

        [Fact]
        public void Erase_all_deletes_every_row_only_after_yes_is_typed()
        {
            using var app = new App(D("Ada"), D("Bob"));

            // Erasing takes two answers: OK to the confirmation, then text in the input box. "no"
            // cancels the erase.
            app.Reply(DialogResult.OK);
            app.ReplyInput("no");
            app.Menu("eraseAllDesignersToolStripMenuItem");
            Assert.Equal("Canceled: Database clear canceled.", app.Dialogs.Last());
            Assert.Equal(2, app.Rows().Count);

            app.Reply(DialogResult.OK);
            // " Yes " is expected to be accepted, so the typed word is checked regardless of
            // surrounding spaces and letter case.
            app.ReplyInput(" Yes ");
            app.Menu("eraseAllDesignersToolStripMenuItem");
            Assert.Equal("Done: Designer database cleared.\nDeleted 2 record(s).", app.Dialogs.Last());
            Assert.Empty(app.Rows());
        }

        [Fact]
        public void Export_then_erase_then_import_brings_the_designers_back_unchanged()
        {
            var path = Path.Combine(App.NewDataHome() + ".csv");
            // The comma, the quotes and the CRLF make export quote these fields, and import must
            // read them back exactly.
            using var app = new App(
                new Designer { Name = "Ada", Company = "Smith, \"Jones\" & Co", Email = "ada@example.org" },
                new Designer { Name = "Bob", Address = "1 Main St\r\nSuite 2", Zip = "94105" });
            var columns = new[] { "Name", "ProfLicense", "Company", "Address", "City", "State", "Zip", "Telephone", "Fax", "Email" };
            // Every column is captured before export, so the round trip can be compared field by
            // field.
            var before = columns.Select(c => app.Rows(c)).ToList();

            app.ReplyFile(path);
            app.Menu("exportDesignersToolStripMenuItem");
            Assert.Equal("Export CSV: Designers exported successfully.", app.Dialogs.Last());
            Assert.StartsWith("Name,ProfLicense,Company,Address,City,State,Zip,Telephone,Fax,Email", File.ReadAllText(path));

            app.Reply(DialogResult.OK);
            app.ReplyInput("yes");
            app.Menu("eraseAllDesignersToolStripMenuItem");
            Assert.Empty(app.Rows());

            app.ReplyFile(path);
            app.Menu("importDesignersToolStripMenuItem");
            Assert.Equal("CSV Import: Imported 2 designer record(s).", app.Dialogs.Last());
            Assert.Equal(before, columns.Select(c => app.Rows(c)).ToList());
        }

        [Fact]
        public void Import_of_a_file_that_cannot_be_read_fails_and_leaves_the_database_as_it_was()
        {
            var path = App.NewDataHome() + ".csv";
            // The last row opens a quote that never closes, so reading the file fails. The
            // rollback means Cy is not kept either.
            File.WriteAllText(path, "Name,Company\r\nCy,Good\r\n\"Dee,Bad\r\n");
            using var app = new App(D("Ada"));

            app.ReplyFile(path);
            app.Menu("importDesignersToolStripMenuItem");

            Assert.StartsWith("CSV Import: Import failed: ", app.Dialogs.Last());
            Assert.Equal(new[] { "Ada" }, app.Rows());
        }

        [Fact]
        public void Send_to_EnergyPro_says_it_is_not_running_and_leaves_the_editor()
        {
            using var app = new App(D("Ada", "ACME"));
            app.Pick("Ada");

            // The test expects no EnergyPro process, so the not-running message appears, and the
            // editor and mode are left as they were.
            app.Click("btnSendToEP");

            Assert.Equal("Copy failed: EnergyPro is not running. Start EnergyPro, put the cursor in the first designer field (Name), and try again.",
                app.Dialogs.Single());
            Assert.Equal("Ada", app.Text("txtName"));
            Assert.Equal("ACME", app.Text("txtCompany"));
            Assert.Equal("Editing record", app.Mode);
        }

        [Fact]
        public void Help_menu_opens_About_and_Quick_Help_over_the_window_and_their_buttons_close_them()
        {
            using var app = new App();
            var texts = new List<string>();
            var owners = new List<Form?>();
            // Queues a reply that records the dialog's owner and the text of all its controls,
            // then presses the chosen button.
            void ReadAndPress(Func<Form, IButtonControl?> button) => app.Reply(f =>
            {
                owners.Add(f.Owner);
                texts.Add(string.Join("\n", App.All(f).Select(c => c.Text)));
                ((Button)button(f)!).PerformClick();
            });

            // About closes through its AcceptButton (OK) and Quick Help through its CancelButton
            // (Close).
            ReadAndPress(f => f.AcceptButton);
            app.Menu("aboutToolStripMenuItem");
            ReadAndPress(f => f.CancelButton);
            app.Menu("quickHelpToolStripMenuItem");

            Assert.Equal(new[] { app.Form, app.Form }, owners);
            Assert.Contains("T24 Designer Database", texts[0]);
            // The product version shown comes from the assembly's informational version attribute.
            Assert.Contains("Version " + typeof(Form1).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()!.InformationalVersion, texts[0]);
            Assert.Contains("Name,ProfLicense,Company,Address,City,State,Zip,Telephone,Fax,Email", texts[1]);
            Assert.Contains("type YES", texts[1]);
            Assert.Equal(2, app.Dialogs.Count);
            // Only the main window is still open, so both dialogs have closed.
            Assert.Equal(new[] { app.Form }, Application.OpenForms.Cast<Form>());
        }
    }
}
