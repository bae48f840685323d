/*
 * Drives the real main window in tests through its named controls, pumping the message loop after
 * each action so handlers and timers run. A Windows Forms timer polls for modal dialogs and
 * answers them from queued replies. A reply must be queued before the action that opens its
 * dialog, because that action does not return until the dialog's modal loop ends. XDG_DATA_HOME is
 * process-wide, so test parallelization is turned off.
 */
using System.Reflection;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EPThingy.Tests
{
    /// <summary>
    /// Starts Form1 as Program does, on a database folder of its own (XDG_DATA_HOME), with the
    /// given designers stored first. It answers the modal dialogs that open, in the order the
    /// replies were queued (No when none is left), and records "caption: text" of each.
    /// </summary>
    internal sealed class App : IDisposable
    {
        private readonly Queue<Action<Form>> _replies = new();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, also inside a modal dialog's message loop,
        /// and that is what lets AnswerDialog run while a dialog is open.
        /// </summary>
        private readonly System.Windows.Forms.Timer _dialogTimer = new() { Interval = 50 };

        public App(params Designer[] stored) : this(NewDataHome(), stored)
        {
        }

        public App(string dataHome, params Designer[] stored)
        {
            DataHome = dataHome;
            // This is set before any DatabaseHelper is built, because the helper resolves its
            // folder in its constructor.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
            // The name "EPThingy" puts the file at DataHome/EPThingy/EPThingy.db.
            var db = new DatabaseHelper("EPThingy");
            db.Initialize();
            foreach (var designer in stored)
                db.InsertDesigner(designer);

            // The timer starts before the window is shown, so a dialog that opens during startup
            // is answered too.
            _dialogTimer.Tick += (s, e) => AnswerDialog();
            _dialogTimer.Start();
            Form = new Form1();
            Form.Show();
            Pump();
        }

        public string DataHome { get; }
        public Form1 Form { get; }
        public List<string> Dialogs { get; } = new();

        public DataGridView Grid => Get<DataGridView>("dgvDesigners");
        public string Mode => Get<Label>("lblMode").Text;

        /// <summary>
        /// Skips the grid's new-row placeholder. Null and DBNull cells both read "&lt;null&gt;", so
        /// blank cells can be compared.
        /// </summary>
        public List<string> Rows(string column = "Name") => Grid.Rows.Cast<DataGridViewRow>()
            .Where(r => !r.IsNewRow).Select(r => r.Cells[column].Value is { } v && v != DBNull.Value ? v.ToString() : "<null>").ToList();

        /// <summary>
        /// Find searches nested controls. Single throws when the name is missing or used twice.
        /// </summary>
        public T Get<T>(string name) where T : Control => (T)Form.Controls.Find(name, true).Single();
        public string Text(string box) => Get<TextBox>(box).Text;

        public void Type(string box, string text)
        {
            // Setting Text raises TextChanged just as typing would.
            Get<TextBox>(box).Text = text;
            Pump();
        }

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
            Pump();
        }

        public void Menu(string item)
        {
            // Only the direct dropdown items of the top-level menus are searched.
            Form.MainMenuStrip!.Items.Cast<ToolStripMenuItem>()
                .SelectMany(m => m.DropDownItems.Cast<ToolStripItem>())
                .Single(i => i.Name == item).PerformClick();
            Pump();
        }

        /// <summary>Clicks the row's Name cell with the mouse.</summary>
        public void Pick(string name)
        {
            // Takes the first row with that Name. It then calls the grid's protected mouse
            // handlers at the cell's centre, so the grid treats this as a real click and not as a
            // direct change of the current cell.
            var row = Grid.Rows.Cast<DataGridViewRow>().First(r => Equals(r.Cells["Name"].Value, name));
            var cell = Grid.GetCellDisplayRectangle(Grid.Columns["Name"]!.Index, row.Index, false);
            var click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            foreach (var handler in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(DataGridView).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(Grid, new object[] { click });
            Pump();
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it.
        /// </summary>
        public void Reply(DialogResult result) => _replies.Enqueue(f => f.DialogResult = result);

        public void Reply(Action<Form> reply) => _replies.Enqueue(reply);

        /// <summary>Answers an InputBox with the text, then OK.</summary>
        public void ReplyInput(string text) => Reply(f =>
        {
            f.Controls.OfType<TextBox>().Single().Text = text;
            f.DialogResult = DialogResult.OK;
        });

        /// <summary>Answers an open or save file dialog with the path.</summary>
        public void ReplyFile(string path) => Reply(f =>
        {
            // The path goes into the one plain, editable ComboBox. The exact type check leaves out
            // subclasses. The dialog's accept button then confirms.
            All(f).OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            ((Button)f.AcceptButton!).PerformClick();
        });

        /// <summary>
        /// Depth first, each parent before its children.
        /// </summary>
        public static IEnumerable<Control> All(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        /// <summary>
        /// A new GUID folder gives each call an empty database.
        /// </summary>
        public static string NewDataHome() => Path.Combine(Path.GetTempPath(), "EPThingy.Tests", Guid.NewGuid().ToString("N"));

        public static void Pump(int milliseconds = 100)
        {
            var until = DateTime.Now.AddMilliseconds(milliseconds);
            // Runs DoEvents at least once, then keeps going until the time has passed.
            do Application.DoEvents(); while (DateTime.Now < until);
        }

        private void AnswerDialog()
        {
            // Takes the most recent modal dialog that is still unanswered. Skipping forms whose
            // DialogResult is already set keeps a closing dialog from being answered twice.
            var dialog = Application.OpenForms.Cast<Form>()
                .LastOrDefault(f => f != Form && f.Modal && f.Visible && f.DialogResult == DialogResult.None);
            if (dialog == null)
                return;

            // Message text is read from a non-public msgbox_text field when the dialog type has
            // one. For other dialogs it is null, and the entry ends in ": ".
            var text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(dialog);
            Dialogs.Add(dialog.Text + ": " + text);
            if (_replies.Count > 0)
                _replies.Dequeue()(dialog);
            else
                dialog.DialogResult = DialogResult.No;
        }

        public void Dispose()
        {
            Form.Dispose();
            _dialogTimer.Dispose();
        }
    }
}
