/*
 * Runs a single-window editor for designer contact records: a grid lists rows from DatabaseHelper
 * filtered by the search box, and ten text boxes edit one record at a time in either New or
 * Existing mode. Selecting a row, searching, New, Duplicate and closing the form all pass through
 * ConfirmDiscardOrSaveChanges, which can save, discard or cancel pending edits. Dirty state comes
 * from comparing trimmed box text with a snapshot taken when a record is loaded or cleared, and
 * UpdateEditorUI turns it into Save/Delete enablement and the mode label. Flags set around
 * code-driven changes keep the grid and text events the code raises itself from re-entering the
 * editor logic. Grid selection is handled one message later through BeginInvoke, and a search runs
 * after a short typing pause.
 */
using Microsoft.VisualBasic;

namespace EPThingy
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Existing means the boxes show a stored row whose key is in _currentDesignerId; New means
        /// the boxes hold an unsaved record with no key.
        /// </summary>
        private enum EditorMode
        {
            Existing,
            New
        }

        /// <summary>
        /// The grid is bound through this source, and ReloadDesigners replaces its DataSource with
        /// each new search result.
        /// </summary>
        private readonly BindingSource _designerBindingSource = new();
        private readonly DatabaseHelper _dbHelper = new("EPThingy");

        /// <summary>
        /// Key of the record in the editor; null while in New mode, and set to the returned key
        /// after an insert.
        /// </summary>
        private long? _currentDesignerId = null;
        private EditorMode _editorMode = EditorMode.New;

        /// <summary>
        /// True while the code fills the text boxes, so DesignerFieldChanged skips them and grid
        /// selection events are ignored.
        /// </summary>
        private bool _isLoadingRecord = false;
        private bool _isDirty = false;
        /// <summary>
        /// Set only around programmatic selection moves, so the resulting SelectionChanged events
        /// are not treated as user clicks.
        /// </summary>
        private bool _suppressGridSelectionChanged = false;
        /// <summary>
        /// True between posting a deferred selection handler and its running, so a burst of
        /// SelectionChanged events queues only one.
        /// </summary>
        private bool _gridSelectionChangePosted = false;
        /// <summary>
        /// Baseline for dirty checks: the trimmed field values at the moment a record was loaded,
        /// saved or cleared.
        /// </summary>
        private DesignerSnapshot? _originalDesigner;

        private string CurrentSearchText => txtSearch.Text.Trim();

        /// <summary>
        /// Restarted on each keystroke in the search box, so the search runs once typing pauses for
        /// SearchDelayMs.
        /// </summary>
        private readonly System.Windows.Forms.Timer _searchTimer = new();

        /// <summary>
        /// Set while the code itself rebinds the grid or changes selection or search text, so the
        /// matching event handlers return at once.
        /// </summary>
        private bool _isInternalUiChange = false;
        private const int SearchDelayMs = 350;

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // The database must be ready before ReloadDesigners below queries it.
            _dbHelper.Initialize();
            dgvDesigners.AutoGenerateColumns = true;

            dgvDesigners.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvDesigners.MultiSelect = false;
            dgvDesigners.ReadOnly = true;
            dgvDesigners.AllowUserToAddRows = false;
            // Selection changes are routed through PostGridSelectionChanged rather than handled
            // directly, so they are processed once per click.
            dgvDesigners.SelectionChanged += PostGridSelectionChanged;

            _searchTimer.Interval = SearchDelayMs;
            _searchTimer.Tick += SearchTimer_Tick;

            HookDirtyTracking();

            ReloadDesigners();

            // Posted so it runs after the load handler returns and the grid is shown, undoing the
            // row a newly bound grid selects on its own and starting in an empty New record.
            BeginInvoke(new Action(() =>
            {
                _isInternalUiChange = true;
                try
                {
                    dgvDesigners.ClearSelection();
                    EnterNewMode();
                }
                finally
                {
                    _isInternalUiChange = false;
                }
            }));

        }

        private void SearchTimer_Tick(object? sender, EventArgs e)
        {
            // Stopping first makes the tick a one-shot; otherwise the search would repeat every
            // 350 ms.
            _searchTimer.Stop();
            ApplySearch();
        }

        private void ApplySearch()
        {
            // Rebinding would drop the edited record from view, so pending edits are settled
            // first; on Cancel the grid keeps its earlier results while the box shows the new
            // text.
            if (!ConfirmDiscardOrSaveChanges())
                return;

            ReloadDesigners();

            _isInternalUiChange = true;
            try
            {
                dgvDesigners.ClearSelection();
                // A new search always leaves the editor in an empty New record rather than keeping
                // a row that may no longer be listed.
                EnterNewMode();
            }
            finally
            {
                _isInternalUiChange = false;
            }
        }




        private void txtSearch_TextChanged(object? sender, EventArgs e)
        {
            // Code-driven text changes must not schedule a search.
            if (_isInternalUiChange)
                return;

            // Stop then Start resets the countdown: typing "abc" quickly runs one search 350 ms
            // after the "c".
            _searchTimer.Stop();
            _searchTimer.Start();
        }

        private void txtSearch_KeyDown(object? sender, KeyEventArgs e)
        {
            // Enter skips the delay and searches at once; SuppressKeyPress keeps the key from
            // reaching the text box.
            if (e.KeyCode == Keys.Enter)
            {
                _searchTimer.Stop();
                ApplySearch();
                e.SuppressKeyPress = true;
            }
        }

        // =========================
        // Dirty tracking
        // =========================

        private void HookDirtyTracking()
        {
            // All ten fields share one handler, which recomputes dirtiness from the whole form
            // rather than from the single changed box.
            txtName.TextChanged += DesignerFieldChanged;
            txtProfLicense.TextChanged += DesignerFieldChanged;
            txtCompany.TextChanged += DesignerFieldChanged;
            txtAddress.TextChanged += DesignerFieldChanged;
            txtCity.TextChanged += DesignerFieldChanged;
            txtState.TextChanged += DesignerFieldChanged;
            txtZip.TextChanged += DesignerFieldChanged;
            txtTelephone.TextChanged += DesignerFieldChanged;
            txtFax.TextChanged += DesignerFieldChanged;
            txtEmail.TextChanged += DesignerFieldChanged;
        }

        private void DesignerFieldChanged(object? sender, EventArgs e)
        {
            // Fills done by the code raise TextChanged for each box; skipping them keeps a
            // half-loaded form from being compared against the old baseline.
            if (_isLoadingRecord)
                return;

            // Recomputed rather than set to true, so typing a change and then undoing it clears
            // the dirty state again.
            _isDirty = IsDesignerChanged();
            UpdateEditorUI();
        }

        private DesignerSnapshot GetCurrentDesignerFromForm()
        {
            // Values are trimmed so leading or trailing spaces alone never count as a change.
            return new DesignerSnapshot
            {
                Name = txtName.Text.Trim(),
                ProfLicense = txtProfLicense.Text.Trim(),
                Company = txtCompany.Text.Trim(),
                Address = txtAddress.Text.Trim(),
                City = txtCity.Text.Trim(),
                State = txtState.Text.Trim(),
                Zip = txtZip.Text.Trim(),
                Telephone = txtTelephone.Text.Trim(),
                Fax = txtFax.Text.Trim(),
                Email = txtEmail.Text.Trim()
            };
        }

        private static DesignerSnapshot CreateEmptySnapshot()
        {
            return new DesignerSnapshot();
        }

        private bool IsDesignerChanged()
        {
            // With no baseline yet, nothing is reported as changed.
            if (_originalDesigner == null)
                return false;

            var current = GetCurrentDesignerFromForm();

            return current.Name != _originalDesigner.Name ||
                   current.ProfLicense != _originalDesigner.ProfLicense ||
                   current.Company != _originalDesigner.Company ||
                   current.Address != _originalDesigner.Address ||
                   current.City != _originalDesigner.City ||
                   current.State != _originalDesigner.State ||
                   current.Zip != _originalDesigner.Zip ||
                   current.Telephone != _originalDesigner.Telephone ||
                   current.Fax != _originalDesigner.Fax ||
                   current.Email != _originalDesigner.Email;
        }

        private Designer BuildDesignerFromForm()
        {
            // Unlike the snapshot, this is the shape written to the database, with blank fields
            // stored as null.
            return new Designer
            {
                Id = _currentDesignerId,
                Name = NullIfBlank(txtName.Text),
                ProfLicense = NullIfBlank(txtProfLicense.Text),
                Company = NullIfBlank(txtCompany.Text),
                Address = NullIfBlank(txtAddress.Text),
                City = NullIfBlank(txtCity.Text),
                State = NullIfBlank(txtState.Text),
                Zip = NullIfBlank(txtZip.Text),
                Telephone = NullIfBlank(txtTelephone.Text),
                Fax = NullIfBlank(txtFax.Text),
                Email = NullIfBlank(txtEmail.Text)
            };
        }

        private static string? NullIfBlank(string value)
        {
            // Example: "  Bob " becomes "Bob", while "   " and "" both become null.
            if (string.IsNullOrWhiteSpace(value))
                return null;

            return value.Trim();
        }

        // =========================
        // Grid / editor sync
        // =========================

        private void ReloadDesigners(long? selectId = null)
        {
            _isInternalUiChange = true;
            try
            {
                // The search text is trimmed by CurrentSearchText, so a search of "  smith "
                // queries "smith".
                _designerBindingSource.DataSource = _dbHelper.SearchDesigners(CurrentSearchText);
                dgvDesigners.DataSource = _designerBindingSource;

                // Columns are generated from the bound type; the key column is kept for GetRowId
                // but hidden from the user.
                if (dgvDesigners.Columns["Id"] != null)
                {
                    dgvDesigners.Columns["Id"]!.Visible = false;
                }

                if (selectId.HasValue)
                {
                    // Used after a save so the saved record stays highlighted after the rebind.
                    SelectGridRowById(selectId.Value);
                }
                else
                {
                    dgvDesigners.ClearSelection();
                }
            }
            finally
            {
                _isInternalUiChange = false;
            }
        }

        private void SelectGridRowById(long id)
        {
            _suppressGridSelectionChanged = true;
            try
            {
                // Cleared first so that, if no row has this key, the grid ends with nothing
                // selected.
                dgvDesigners.ClearSelection();

                // Linear scan of the bound rows, comparing each hidden Id cell with the key.
                foreach (DataGridViewRow row in dgvDesigners.Rows)
                {
                    if (row.IsNewRow) continue;

                    if (GetRowId(row) == id)
                    {
                        row.Selected = true;
                        // Setting CurrentCell also moves CurrentRow, which
                        // GetSelectedGridDesignerId and LoadDesignerFromGridRow read.
                        dgvDesigners.CurrentCell = row.Cells["Name"];
                        break;
                    }
                }
            }
            finally
            {
                _suppressGridSelectionChanged = false;
            }
        }

        private long? GetSelectedGridDesignerId()
        {
            // Reads the current row, not SelectedRows, so it follows the row with the focus cell.
            if (dgvDesigners.CurrentRow == null)
                return null;

            return GetRowId(dgvDesigners.CurrentRow);
        }

        private long? GetRowId(DataGridViewRow row)
        {
            var value = row.Cells["Id"].Value;
            // An empty key cell yields null rather than a conversion error.
            if (value == null || value == DBNull.Value)
                return null;

            return Convert.ToInt64(value);
        }

        private void LoadDesignerFromGridRow(DataGridViewRow row)
        {
            _isLoadingRecord = true;
            try
            {
                // The grid row is the source of the editor values, so the editor shows what the
                // search returned for that key.
                _currentDesignerId = GetRowId(row);
                _editorMode = EditorMode.Existing;

                txtName.Text = row.Cells["Name"].Value?.ToString() ?? "";
                txtProfLicense.Text = row.Cells["ProfLicense"].Value?.ToString() ?? "";
                txtCompany.Text = row.Cells["Company"].Value?.ToString() ?? "";
                txtAddress.Text = row.Cells["Address"].Value?.ToString() ?? "";
                txtCity.Text = row.Cells["City"].Value?.ToString() ?? "";
                txtState.Text = row.Cells["State"].Value?.ToString() ?? "";
                txtZip.Text = row.Cells["Zip"].Value?.ToString() ?? "";
                txtTelephone.Text = row.Cells["Telephone"].Value?.ToString() ?? "";
                txtFax.Text = row.Cells["Fax"].Value?.ToString() ?? "";
                txtEmail.Text = row.Cells["Email"].Value?.ToString() ?? "";

                // The baseline is taken after filling the boxes and in trimmed form, so a stored "
                // Acme " and a typed "Acme" compare equal.
                _originalDesigner = GetCurrentDesignerFromForm();
                _isDirty = false;
                UpdateEditorUI();
            }
            finally
            {
                _isLoadingRecord = false;
            }
        }

        /// <summary>
        /// Puts the editor into an empty New record with a fresh baseline; the body matches
        /// EnterNewMode.
        /// </summary>
        private void ClearFormForNewRecord()
        {
            _isLoadingRecord = true;
            try
            {
                _currentDesignerId = null;
                _editorMode = EditorMode.New;

                txtName.Clear();
                txtProfLicense.Clear();
                txtCompany.Clear();
                txtAddress.Clear();
                txtCity.Clear();
                txtState.Clear();
                txtZip.Clear();
                txtTelephone.Clear();
                txtFax.Clear();
                txtEmail.Clear();

                _originalDesigner = CreateEmptySnapshot();
                _isDirty = false;
                UpdateEditorUI();
            }
            finally
            {
                _isLoadingRecord = false;
            }
        }

        /// <summary>
        /// Resets the editor to an empty New record without touching the grid; callers clear or
        /// restore the grid selection themselves.
        /// </summary>
        private void EnterNewMode()
        {
            _isLoadingRecord = true;
            try
            {
                _currentDesignerId = null;
                _editorMode = EditorMode.New;

                txtName.Clear();
                txtProfLicense.Clear();
                txtCompany.Clear();
                txtAddress.Clear();
                txtCity.Clear();
                txtState.Clear();
                txtZip.Clear();
                txtTelephone.Clear();
                txtFax.Clear();
                txtEmail.Clear();

                // New records compare against a freshly built snapshot, so any typed text makes
                // the form dirty.
                _originalDesigner = CreateEmptySnapshot();
                _isDirty = false;
                UpdateEditorUI();
            }
            finally
            {
                _isLoadingRecord = false;
            }
        }

        private void UpdateEditorUI()
        {
            // Save is enabled only by real changes; Delete only when a stored record with a key is
            // loaded.
            btnSave.Enabled = _isDirty;
            btnDelete.Enabled = _editorMode == EditorMode.Existing && _currentDesignerId.HasValue;

            if (_editorMode == EditorMode.New)
                lblMode.Text = _isDirty ? "New record (unsaved)" : "New record";
            else
                lblMode.Text = _isDirty ? "Editing record (unsaved changes)" : "Editing record";
        }

        // =========================
        // Save / discard
        // =========================

        private bool ConfirmDiscardOrSaveChanges()
        {
            // Returns true when the caller may go on; false means stay on the current record.
            if (!_isDirty)
                return true;

            var result = MessageBox.Show(
                "You have unsaved changes. Do you want to save them before leaving this record?",
                "Unsaved changes",
                MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Warning);

            if (result == DialogResult.Cancel)
                return false;

            // On No the caller proceeds, and the edits are lost when it next reloads or clears the
            // boxes.
            if (result == DialogResult.No)
                return true;

            // On Yes leaving depends on the save working; a failed save keeps the user on the
            // record.
            return SaveCurrentRecord();
        }

        private bool SaveCurrentRecord()
        {
            // A clean stored record needs no write; a New record still goes on to insert.
            if (!_isDirty && _editorMode == EditorMode.Existing)
                return true;

            try
            {
                // Held for the whole save so the rebinding and reselection below do not trigger
                // the grid selection logic.
                _isInternalUiChange = true;

                var designer = BuildDesignerFromForm();

                if (_editorMode == EditorMode.New)
                {
                    long newId = _dbHelper.InsertDesigner(designer);
                    _currentDesignerId = newId;
                    _editorMode = EditorMode.Existing;

                    // Baseline and dirty flag are reset before the reload so the reloaded grid and
                    // editor agree that nothing is pending.
                    _originalDesigner = GetCurrentDesignerFromForm();
                    _isDirty = false;
                    UpdateEditorUI();

                    // Rebinds with the current search and highlights the new row, then loads the
                    // fields back from the grid so the editor shows the stored values; if the new
                    // row does not match the search, no row is found and the typed values stay.
                    ReloadDesigners(newId);
                    RestoreCurrentRowIntoEditor();

                    return true;
                }
                else if (_editorMode == EditorMode.Existing && _currentDesignerId.HasValue)
                {
                    designer.Id = _currentDesignerId;

                    bool ok = _dbHelper.UpdateDesigner(designer);
                    // A false result leaves the editor dirty, so the user can retry or discard.
                    if (!ok)
                    {
                        MessageBox.Show("Error updating record.", "Save failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    _originalDesigner = GetCurrentDesignerFromForm();
                    _isDirty = false;
                    UpdateEditorUI();

                    ReloadDesigners(_currentDesignerId.Value);
                    RestoreCurrentRowIntoEditor();

                    return true;
                }

                // Reached only in Existing mode without a key.
                MessageBox.Show("There is no record to save.", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            catch (Exception ex)
            {
                // Any exception from the insert, update or reload is shown here and reported as a
                // failed save.
                MessageBox.Show("Save failed: " + ex.Message, "Save failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                _isInternalUiChange = false;
            }
        }

        private void RestoreCurrentRowIntoEditor()
        {
            if (!_currentDesignerId.HasValue)
                return;

            // Linear search by key; if the row is filtered out, the editor is left as it is.
            foreach (DataGridViewRow row in dgvDesigners.Rows)
            {
                if (row.IsNewRow)
                    continue;

                if (GetRowId(row) == _currentDesignerId.Value)
                {
                    LoadDesignerFromGridRow(row);
                    break;
                }
            }
        }

        /// <summary>
        /// Used after the user cancels leaving a record, to put the highlight back on the record
        /// still in the editor.
        /// </summary>
        private void RestoreGridSelectionToCurrentRecord()
        {
            if (_editorMode == EditorMode.Existing && _currentDesignerId.HasValue)
            {
                SelectGridRowById(_currentDesignerId.Value);
                return;
            }

            if (_editorMode == EditorMode.New)
            {
                // In New mode no row should be highlighted; clearing it is suppressed so it does
                // not start another leave check.
                _suppressGridSelectionChanged = true;
                try
                {
                    dgvDesigners.ClearSelection();
                }
                finally
                {
                    _suppressGridSelectionChanged = false;
                }
            }
        }

        // =========================
        // Button handlers
        // =========================

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveCurrentRecord();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // Starting a new record counts as leaving the current one.
            if (!ConfirmDiscardOrSaveChanges())
                return;

            _isInternalUiChange = true;
            try
            {
                dgvDesigners.ClearSelection();
                EnterNewMode();
            }
            finally
            {
                _isInternalUiChange = false;
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Only stored records can be deleted; the Delete button is also disabled otherwise.
            if (_editorMode != EditorMode.Existing || !_currentDesignerId.HasValue)
                return;

            var result = MessageBox.Show(
                "Delete this record?",
                "Confirm delete",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);

            if (result != DialogResult.Yes)
                return;

            try
            {
                // The delete runs without the unsaved-changes check, so pending edits to this
                // record are dropped with it.
                bool ok = _dbHelper.DeleteDesigner(_currentDesignerId.Value);
                if (!ok)
                {
                    MessageBox.Show("Delete failed.", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // After deleting, the grid is rebound and the editor emptied.
                ReloadDesigners();
                EnterNewMode();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Delete failed: " + ex.Message, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// One click can raise SelectionChanged several times, at first with no row selected, so
        /// the change is handled once, after the click has finished.
        /// </summary>
        private void PostGridSelectionChanged(object? sender, EventArgs e)
        {
            // Events raised by code-driven changes are filtered here at raise time, since the
            // flags may be reset before a posted call would run; BeginInvoke also needs a window
            // handle.
            if (_isInternalUiChange || _suppressGridSelectionChanged || _isLoadingRecord || _gridSelectionChangePosted || !IsHandleCreated)
                return;

            _gridSelectionChangePosted = true;
            BeginInvoke(new Action(() =>
            {
                // The flag is cleared before handling, so a selection change made by the handler
                // itself can post again.
                _gridSelectionChangePosted = false;
                dgvDesigners_SelectionChanged(sender, e);
            }));
        }

        private void dgvDesigners_SelectionChanged(object? sender, EventArgs e)
        {
            // Checked again because flags may have been set by work that ran between the post and
            // this call.
            if (_isInternalUiChange || _suppressGridSelectionChanged || _isLoadingRecord)
                return;

            // No usable selected row means the user cleared the selection, for example by clicking
            // empty grid space.
            if (dgvDesigners.CurrentRow == null ||
                dgvDesigners.CurrentRow.IsNewRow ||
                dgvDesigners.SelectedRows.Count == 0)
            {
                // Already in a New record, so clearing the selection changes nothing.
                if (_editorMode == EditorMode.New)
                    return;

                if (!ConfirmDiscardOrSaveChanges())
                {
                    RestoreGridSelectionToCurrentRecord();
                    return;
                }

                // A cleared selection moves a stored record out of the editor into an empty New
                // record.
                EnterNewMode();
                return;
            }

            var selectedId = GetSelectedGridDesignerId();

            // Reselecting the record already loaded must not ask about unsaved changes.
            if (_editorMode == EditorMode.Existing && selectedId == _currentDesignerId)
                return;

            // On Cancel or a failed save, the highlight goes back to the record still in the
            // editor.
            if (!ConfirmDiscardOrSaveChanges())
            {
                RestoreGridSelectionToCurrentRecord();
                return;
            }

            // A save rebinds the grid and moves the current row to the saved record, so the
            // clicked record is found again by its Id.
            if (selectedId.HasValue && GetSelectedGridDesignerId() != selectedId)
                SelectGridRowById(selectedId.Value);

            // Loads whatever row is current after the possible reselection; if the clicked record
            // is no longer listed, this is the saved record's row.
            LoadDesignerFromGridRow(dgvDesigners.CurrentRow!);
        }

        private void Form1_FormClosing(object? sender, FormClosingEventArgs e)
        {
            // Closing is cancelled when the user picks Cancel or the chosen save fails.
            if (!ConfirmDiscardOrSaveChanges())
                e.Cancel = true;
        }



        private void btnClearSearch_Click(object sender, EventArgs e)
        {
            // Clearing the text raises TextChanged, so the full list comes back through the usual
            // search delay.
            txtSearch.Text = string.Empty;
        }

        private void btnSendToEP_Click(object sender, EventArgs e)
        {
            // Copies the raw, untrimmed box text, so unsaved edits are sent as they appear.
            var designerToCopy = new DesignerToCopy
            {
                Name = txtName.Text,
                ProfLicense = txtProfLicense.Text,
                Company = txtCompany.Text,
                Address = txtAddress.Text,
                City = txtCity.Text,
                State = txtState.Text,
                Zip = txtZip.Text,
                Telephone = txtTelephone.Text,
                Fax = txtFax.Text,
                Email = txtEmail.Text
            };

            var result = EnergyProDesignerCopier.CopyDesignerToRunningEnergyPro(designerToCopy);
            // Only failure is reported; success shows no message.
            if (!result.Success)
            {
                MessageBox.Show(result.Message, "Copy failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void importDesignersToolStripMenuItem_Click(object? sender, EventArgs e)
        {
            using var dialog = new OpenFileDialog
            {
                Title = "Import Designers CSV",
                Filter = "CSV Files (*.csv)|*.csv|All Files (*.*)|*.*",
                CheckFileExists = true,
                Multiselect = false
            };

            if (dialog.ShowDialog() != DialogResult.OK)
                return;

            try
            {
                // A summary names imported and skipped row counts, with the skipped line only when
                // any were skipped.
                var result = _dbHelper.ImportDesignersFromCsv(dialog.FileName);
                MessageBox.Show(
                    $"Imported {result.ImportedCount} designer record(s)." +
                    (result.SkippedCount > 0 ? $"\r\nSkipped {result.SkippedCount} row(s)." : ""),
                    "CSV Import",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

                // The editor is reset to an empty New record without the unsaved-changes check, so
                // pending edits are cleared.
                ReloadDesigners();
                EnterNewMode();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Import failed: " + ex.Message, "CSV Import", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void exportDesignersToolStripMenuItem_Click(object? sender, EventArgs e)
        {
            using var dialog = new SaveFileDialog
            {
                Title = "Export Designers CSV",
                Filter = "CSV Files (*.csv)|*.csv|All Files (*.*)|*.*",
                FileName = "designers_export.csv",
                OverwritePrompt = true
            };

            if (dialog.ShowDialog() != DialogResult.OK)
                return;

            try
            {
                _dbHelper.ExportDesignersToCsv(dialog.FileName);
                MessageBox.Show("Designers exported successfully.", "Export CSV", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Export failed: " + ex.Message, "Export CSV", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Erasing needs two confirmations: an OK/Cancel warning and then the word YES typed into
        /// an input box.
        /// </summary>
        private void eraseAllDesignersToolStripMenuItem_Click(object? sender, EventArgs e)
        {
            var firstConfirm = MessageBox.Show(
                "This will permanently delete all designer records.\n\nDo you want to continue?",
                "Clear Designer Database",
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Warning);

            if (firstConfirm != DialogResult.OK)
                return;

            string typed = Interaction.InputBox(
                "Type YES to permanently clear the designer database.",
                "Confirm Clear Database",
                "").Trim();

            // The check trims and ignores case, so " Yes " passes; a cancelled input box returns
            // empty text and is treated as cancel.
            if (!string.Equals(typed, "yes", StringComparison.OrdinalIgnoreCase))
            {
                MessageBox.Show(
                    "Database clear canceled.",
                    "Canceled",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }

            try
            {
                // The count of deleted rows comes from the helper and is shown after the grid and
                // editor are reset.
                int deleted = _dbHelper.ClearDesigners();
                ReloadDesigners();
                EnterNewMode();

                MessageBox.Show(
                    $"Designer database cleared.\nDeleted {deleted} record(s).",
                    "Done",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    "Failed to clear database: " + ex.Message,
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        private void aboutToolStripMenuItem_Click(object? sender, EventArgs e)
        {
            // Shown modally, centered on this form, and disposed when closed.
            using var about = new AboutForm();
            about.StartPosition = FormStartPosition.CenterParent;
            about.ShowDialog(this);
        }

        private void quickHelpToolStripMenuItem_Click(object? sender, EventArgs e)
        {
            using var help = new HelpForm();
            help.StartPosition = FormStartPosition.CenterParent;
            help.ShowDialog(this);
        }

        private void btnDuplicate_Click(object sender, EventArgs e)
        {
            // Can't duplicate nothing
            if (_editorMode == EditorMode.New && !_isDirty)
                return;

            // A dirty stored record is offered for saving first; on No its edited values are still
            // in the boxes and are what gets copied.
            if (!ConfirmDiscardOrSaveChanges())
                return;

            DuplicateCurrentRecordToNew();
        }

        private void DuplicateCurrentRecordToNew()
        {
            // Holding this flag keeps the refills below from running dirty checks and keeps grid
            // selection events from loading a row.
            _isLoadingRecord = true;
            try
            {
                // Read before the mode changes, so the copy holds the trimmed values on screen,
                // whether saved or not.
                var current = GetCurrentDesignerFromForm();

                _currentDesignerId = null;
                _editorMode = EditorMode.New;

                txtName.Text = current.Name;
                txtProfLicense.Text = current.ProfLicense;
                txtCompany.Text = current.Company;
                txtAddress.Text = current.Address;
                txtCity.Text = current.City;
                txtState.Text = current.State;
                txtZip.Text = current.Zip;
                txtTelephone.Text = current.Telephone;
                txtFax.Text = current.Fax;
                txtEmail.Text = current.Email;

                // The copy is a New record against a fresh baseline, and dirty is forced true so
                // Save is enabled even before any edit.
                _originalDesigner = CreateEmptySnapshot();
                _isDirty = true;

                _suppressGridSelectionChanged = true;
                try
                {
                    dgvDesigners.ClearSelection();
                }
                finally
                {
                    _suppressGridSelectionChanged = false;
                }

                UpdateEditorUI();
                // Set after UpdateEditorUI, which would otherwise write the plain "New record
                // (unsaved)" label.
                lblMode.Text = "New record (copied from existing record)";
            }
            finally
            {
                _isLoadingRecord = false;
            }
        }
    }
}
