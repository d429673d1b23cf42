/*
 * LoadProfile copies OCR settings from a printer profile's device-mode handle into the controls
 * and can snapshot them as the saved state. HasChanges and GetChangeDescription compare the
 * controls with that snapshot, CanApply checks and normalises the output folder and editor path,
 * ApplyChanges writes every control back through PrinterNativeApi, and ResetToSaved restores the
 * snapshot. Most of these first test OcrDllPathExists for the profile; when it is false, nothing
 * is loaded, reported or written. Every edit of a control raises the changed delegate so the host
 * can query the page again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The OCR page: text recognition of the printed pages.
/// </summary>
public sealed class NetworkPage : UserControl, IConfigurable
{
    private EventHandler changed;

    private EventHandler applied;

    private EventHandler<ItemChangedArgs> itemChanged;

    private EventHandler propertiesRequested;

    /// <summary>
    /// Set by LoadProfile. All other public methods except the Add methods read it, directly or
    /// through UpdateControlStates or HasChanges, so LoadProfile must run first.
    /// </summary>
    private PrinterNativeApi.PrinterProfile profile;

    private IContainer components = null;

    /// <summary>
    /// The original* fields are the snapshot taken when LoadProfile gets storeAsOriginal true;
    /// HasChanges, GetChangeDescription and ResetToSaved measure against them.
    /// </summary>
    private bool originalOcr;

    private bool originalOpenOutput;

    private bool originalFirstPageOnly;

    private bool originalSelectArea;

    /// <summary>
    /// Index into the unit combo box's three items: 0 Inches, 1 Millimeters, 2 Pixels.
    /// </summary>
    private int originalAreaUnit;

    private int originalAreaTop;

    private int originalAreaLeft;

    private int originalAreaWidth;

    private int originalAreaHeight;

    /// <summary>
    /// The string snapshots start empty, not null, so comparing them with TextBox.Text works before
    /// any snapshot is taken.
    /// </summary>
    private string originalOutputDir = string.Empty;

    private string originalTextEditor = string.Empty;

    private string originalLanguages = string.Empty;

    public NetworkPage()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// The OCR check box is usable only when OcrDllPathExists, and the three group boxes also need
    /// it ticked. The area fields follow only Select area, but as children of the area group box
    /// they still appear disabled whenever that group is off. Example: path exists, OCR unticked,
    /// Select area ticked gives disabled groups, and the area fields look disabled too.
    /// </summary>
    private void UpdateControlStates()
    {
        // Tested on each call rather than cached, so enabling follows the profile's current
        // device-mode data.
        bool enabled = PrinterNativeApi.OcrDllPathExists(this.profile.GetDevModeHandle());
        this.ocrCheckBox.Enabled = enabled;
        if (enabled)
        {
            enabled = this.ocrCheckBox.Checked;
        }
        this.optionsGroupBox.Enabled = enabled;
        this.filesGroupBox.Enabled = enabled;
        this.areaGroupBox.Enabled = enabled;
        // enabled is reused for the second rule and does not depend on the first result.
        enabled = this.selectAreaCheckBox.Checked;
        this.areaUnitLabel.Enabled = enabled;
        this.areaUnitComboBox.Enabled = enabled;
        this.areaTopLabel.Enabled = enabled;
        this.areaTopNumericUpDown.Enabled = enabled;
        this.areaLeftLabel.Enabled = enabled;
        this.areaLeftNumericUpDown.Enabled = enabled;
        this.areaWidthLabel.Enabled = enabled;
        this.areaWidthNumericUpDown.Enabled = enabled;
        this.areaHeightLabel.Enabled = enabled;
        this.areaHeightNumericUpDown.Enabled = enabled;
    }

    public void AddChanged(EventHandler handler)
    {
        this.changed = (System.EventHandler)System.Delegate.Combine(this.changed, handler);
    }

    public void AddApplied(EventHandler handler)
    {
        this.applied = (System.EventHandler)System.Delegate.Combine(this.applied, handler);
    }

    public void AddItemChanged(EventHandler<ItemChangedArgs> handler)
    {
        this.itemChanged = (System.EventHandler<ItemChangedArgs>)System.Delegate.Combine(this.itemChanged, handler);
    }

    public void AddPropertiesRequested(EventHandler handler)
    {
        this.propertiesRequested = (System.EventHandler)System.Delegate.Combine(this.propertiesRequested, handler);
    }

    /// <summary>
    /// Puts every control back to the snapshot. Each assignment that changes a value fires that
    /// control's handler, so changed may be raised once per restored field. There is no
    /// OcrDllPathExists test here, and UpdateControlStates runs once more at the end.
    /// </summary>
    public void ResetToSaved()
    {
        this.ocrCheckBox.Checked = this.originalOcr;
        this.openOutputCheckBox.Checked = this.originalOpenOutput;
        this.firstPageOnlyCheckBox.Checked = this.originalFirstPageOnly;
        this.outputDirTextBox.Text = this.originalOutputDir;
        this.textEditorTextBox.Text = this.originalTextEditor;
        this.languagesTextBox.Text = this.originalLanguages;
        this.selectAreaCheckBox.Checked = this.originalSelectArea;
        this.areaUnitComboBox.SelectedIndex = this.originalAreaUnit;
        // Value's setter throws ArgumentOutOfRangeException outside 0 to 100000; the snapshot was
        // read from these same controls, so it stays inside that range.
        this.areaTopNumericUpDown.Value = this.originalAreaTop;
        this.areaLeftNumericUpDown.Value = this.originalAreaLeft;
        this.areaWidthNumericUpDown.Value = this.originalAreaWidth;
        this.areaHeightNumericUpDown.Value = this.originalAreaHeight;
        this.UpdateControlStates();
    }

    public string GetChangeDescription()
    {
        // The heading is only built once a difference is known, so an unchanged page yields an
        // empty string instead of a bare heading.
        if (!this.HasChanges())
        {
            return string.Empty;
        }
        if (!PrinterNativeApi.OcrDllPathExists(this.profile.GetDevModeHandle()))
        {
            return string.Empty;
        }
        // Each changed field adds "label: new value" ending in CRLF; for example, only the OCR box
        // changed gives the heading plus one "Enable OCR: " line.
        string result = "OCR settings:\r\n";
        if (this.ocrCheckBox.Checked != this.originalOcr)
        {
            result = result + "Enable OCR: " + PrinterNativeApi.BoolToText(this.ocrCheckBox.Checked) + "\r\n";
        }
        if (this.selectAreaCheckBox.Checked != this.originalSelectArea)
        {
            result = result + "Select area: " + PrinterNativeApi.BoolToText(this.selectAreaCheckBox.Checked) + "\r\n";
        }
        if (this.openOutputCheckBox.Checked != this.originalOpenOutput)
        {
            result = result + "Open output: " + PrinterNativeApi.BoolToText(this.openOutputCheckBox.Checked) + "\r\n";
        }
        if (this.firstPageOnlyCheckBox.Checked != this.originalFirstPageOnly)
        {
            result = result + "First page only: " + PrinterNativeApi.BoolToText(this.firstPageOnlyCheckBox.Checked) + "\r\n";
        }
        if (this.outputDirTextBox.Text != this.originalOutputDir)
        {
            result = result + "Output folder: " + this.outputDirTextBox.Text + "\r\n";
        }
        if (this.textEditorTextBox.Text != this.originalTextEditor)
        {
            result = result + "Text editor: " + this.textEditorTextBox.Text + "\r\n";
        }
        if (this.languagesTextBox.Text != this.originalLanguages)
        {
            result = result + "Languages: " + this.languagesTextBox.Text + "\r\n";
        }
        // Compared by index but reported by the item's display text, so index 1 shows
        // "Millimeters".
        if (this.areaUnitComboBox.SelectedIndex != this.originalAreaUnit)
        {
            result = result + "Area unit: " + this.areaUnitComboBox.Text + "\r\n";
        }
        // The cast truncates the decimal Value to int, the same form the snapshot and ApplyChanges
        // use.
        if ((int)this.areaTopNumericUpDown.Value != this.originalAreaTop)
        {
            result = result + "Area top: " + ((int)this.areaTopNumericUpDown.Value).ToString() + "\r\n";
        }
        if ((int)this.areaLeftNumericUpDown.Value != this.originalAreaLeft)
        {
            result = result + "Area left: " + ((int)this.areaLeftNumericUpDown.Value).ToString() + "\r\n";
        }
        if ((int)this.areaWidthNumericUpDown.Value != this.originalAreaWidth)
        {
            result = result + "Area width: " + ((int)this.areaWidthNumericUpDown.Value).ToString() + "\r\n";
        }
        if ((int)this.areaHeightNumericUpDown.Value != this.originalAreaHeight)
        {
            result = result + "Area height: " + ((int)this.areaHeightNumericUpDown.Value).ToString() + "\r\n";
        }
        return result;
    }

    /// <summary>
    /// Without the OCR library path nothing counts as changed, whatever the controls show.
    /// Otherwise the first field that differs from the snapshot makes it true, and || skips the
    /// rest.
    /// </summary>
    public bool HasChanges()
    {
        if (!PrinterNativeApi.OcrDllPathExists(this.profile.GetDevModeHandle()))
        {
            return false;
        }
        return this.ocrCheckBox.Checked != this.originalOcr || this.selectAreaCheckBox.Checked != this.originalSelectArea || this.openOutputCheckBox.Checked != this.originalOpenOutput || this.firstPageOnlyCheckBox.Checked != this.originalFirstPageOnly || this.outputDirTextBox.Text != this.originalOutputDir || this.textEditorTextBox.Text != this.originalTextEditor || this.languagesTextBox.Text != this.originalLanguages || this.areaUnitComboBox.SelectedIndex != this.originalAreaUnit || (int)this.areaTopNumericUpDown.Value != this.originalAreaTop || (int)this.areaLeftNumericUpDown.Value != this.originalAreaLeft || (int)this.areaWidthNumericUpDown.Value != this.originalAreaWidth || (int)this.areaHeightNumericUpDown.Value != this.originalAreaHeight;
    }

    /// <summary>
    /// Checks run only when the library path exists and OCR is ticked; an unticked OCR box passes
    /// even with an empty folder. On failure focus moves to the box at fault so the user can
    /// correct it.
    /// </summary>
    public bool CanApply()
    {
        if (!PrinterNativeApi.OcrDllPathExists(this.profile.GetDevModeHandle()))
        {
            return true;
        }
        if (this.ocrCheckBox.Checked)
        {
            string outputDir = this.outputDirTextBox.Text;
            // The folder is passed by ref, so a corrected path can come back and is written into
            // the text box below.
            if (!PrinterNativeApi.ValidateOutputDirectory("OCR output folder", ref outputDir))
            {
                this.outputDirTextBox.Focus();
                return false;
            }
            // When the text actually changes, this fires TextChanged and so the changed delegate.
            this.outputDirTextBox.Text = outputDir;
            // An empty editor path is allowed and skips the check; only a non-empty one must pass
            // ValidateInputFilePath.
            if (this.textEditorTextBox.Text != string.Empty)
            {
                string textEditor = this.textEditorTextBox.Text;
                if (!PrinterNativeApi.ValidateInputFilePath(ref textEditor))
                {
                    this.textEditorTextBox.Focus();
                    return false;
                }
                this.textEditorTextBox.Text = textEditor;
            }
        }
        return true;
    }

    /// <summary>
    /// Writes every field, changed or not, into the profile's device-mode data and does no checking
    /// itself; CanApply holds the checks. The snapshot is left as it is, so the written values
    /// become the baseline only after a later LoadProfile with storeAsOriginal true.
    /// </summary>
    public void ApplyChanges()
    {
        if (!PrinterNativeApi.OcrDllPathExists(this.profile.GetDevModeHandle()))
        {
            return;
        }
        PrinterNativeApi.SetOCREnabled(this.profile.GetDevModeHandle(), this.ocrCheckBox.Checked);
        PrinterNativeApi.SetOCRSelectArea(this.profile.GetDevModeHandle(), this.selectAreaCheckBox.Checked);
        PrinterNativeApi.SetOCROpenOutput(this.profile.GetDevModeHandle(), this.openOutputCheckBox.Checked);
        PrinterNativeApi.SetOCRFirstPageOnly(this.profile.GetDevModeHandle(), this.firstPageOnlyCheckBox.Checked);
        PrinterNativeApi.SetOCROutputDir(this.profile.GetDevModeHandle(), this.outputDirTextBox.Text);
        PrinterNativeApi.SetOCRTextEditor(this.profile.GetDevModeHandle(), this.textEditorTextBox.Text);
        PrinterNativeApi.SetOCRLanguages(this.profile.GetDevModeHandle(), this.languagesTextBox.Text);
        // Stores the combo index from 0 to 2 rather than the unit name, or -1 if nothing is
        // selected.
        PrinterNativeApi.SetOCRAreaUnit(this.profile.GetDevModeHandle(), this.areaUnitComboBox.SelectedIndex);
        PrinterNativeApi.SetOCRAreaTop(this.profile.GetDevModeHandle(), (int)this.areaTopNumericUpDown.Value);
        PrinterNativeApi.SetOCRAreaLeft(this.profile.GetDevModeHandle(), (int)this.areaLeftNumericUpDown.Value);
        PrinterNativeApi.SetOCRAreaWidth(this.profile.GetDevModeHandle(), (int)this.areaWidthNumericUpDown.Value);
        PrinterNativeApi.SetOCRAreaHeight(this.profile.GetDevModeHandle(), (int)this.areaHeightNumericUpDown.Value);
    }

    /// <summary>
    /// Reads each OCR setting into its control. With storeAsOriginal false the controls refresh but
    /// the old snapshot stays, so values that differ from it then count as changes.
    /// </summary>
    public void LoadProfile(PrinterNativeApi.PrinterProfile printerProfile, bool storeAsOriginal)
    {
        // Assigned before any control is touched, because setting Checked below fires handlers
        // that call UpdateControlStates, which reads this.profile.
        this.profile = printerProfile;
        // Without the library path the controls keep their old values and the snapshot is not
        // updated; only enabling is refreshed, which disables the OCR check box.
        if (!PrinterNativeApi.OcrDllPathExists(this.profile.GetDevModeHandle()))
        {
            this.UpdateControlStates();
            return;
        }
        // Each assignment that changes a control's value fires its handler, so the host can
        // receive changed events while loading.
        this.ocrCheckBox.Checked = PrinterNativeApi.IsOCREnabled(this.profile.GetDevModeHandle());
        this.selectAreaCheckBox.Checked = PrinterNativeApi.IsOCRSelectAreaEnabled(this.profile.GetDevModeHandle());
        this.openOutputCheckBox.Checked = PrinterNativeApi.IsOCROpenOutputEnabled(this.profile.GetDevModeHandle());
        this.firstPageOnlyCheckBox.Checked = PrinterNativeApi.IsOCRFirstPageOnlyEnabled(this.profile.GetDevModeHandle());
        this.outputDirTextBox.Text = PrinterNativeApi.GetOcrOutputDirText(this.profile.GetDevModeHandle());
        this.textEditorTextBox.Text = PrinterNativeApi.GetOcrTextEditorText(this.profile.GetDevModeHandle());
        this.languagesTextBox.Text = PrinterNativeApi.GetOcrLanguagesText(this.profile.GetDevModeHandle());
        // SelectedIndex must be -1 to 2 and each Value 0 to 100000, or the setter throws.
        this.areaUnitComboBox.SelectedIndex = PrinterNativeApi.GetOCRAreaUnit(this.profile.GetDevModeHandle());
        this.areaTopNumericUpDown.Value = PrinterNativeApi.GetOCRAreaTop(this.profile.GetDevModeHandle());
        this.areaLeftNumericUpDown.Value = PrinterNativeApi.GetOCRAreaLeft(this.profile.GetDevModeHandle());
        this.areaWidthNumericUpDown.Value = PrinterNativeApi.GetOCRAreaWidth(this.profile.GetDevModeHandle());
        this.areaHeightNumericUpDown.Value = PrinterNativeApi.GetOCRAreaHeight(this.profile.GetDevModeHandle());
        // The snapshot is read back from the controls rather than from the native getters, so it
        // equals exactly what the comparisons later read and HasChanges is false right after
        // loading.
        if (storeAsOriginal)
        {
            this.originalOcr = this.ocrCheckBox.Checked;
            this.originalSelectArea = this.selectAreaCheckBox.Checked;
            this.originalOpenOutput = this.openOutputCheckBox.Checked;
            this.originalFirstPageOnly = this.firstPageOnlyCheckBox.Checked;
            this.originalOutputDir = this.outputDirTextBox.Text;
            this.originalTextEditor = this.textEditorTextBox.Text;
            this.originalLanguages = this.languagesTextBox.Text;
            this.originalAreaUnit = this.areaUnitComboBox.SelectedIndex;
            this.originalAreaTop = (int)this.areaTopNumericUpDown.Value;
            this.originalAreaLeft = (int)this.areaLeftNumericUpDown.Value;
            this.originalAreaWidth = (int)this.areaWidthNumericUpDown.Value;
            this.originalAreaHeight = (int)this.areaHeightNumericUpDown.Value;
        }
        this.UpdateControlStates();
    }

    /// <summary>
    /// Enabling is updated before the host is notified, so the host sees the new control states.
    /// </summary>
    private void ocrCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        this.UpdateControlStates();
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    private void openOutputCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    private void firstPageOnlyCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    private void outputDirTextBox_TextChanged(object sender, EventArgs e)
    {
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    /// <summary>
    /// Setting Text fires outputDirTextBox_TextChanged when the path differs, so picking a new
    /// folder raises changed twice; picking the same folder raises it once.
    /// </summary>
    private void outputDirBrowseButton_Click(object sender, EventArgs e)
    {
        // The using block disposes the dialog after it closes, whatever the result.
        using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
        {
            folderBrowserDialog.Description = "Select the folder for the OCR output.";
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                this.outputDirTextBox.Text = folderBrowserDialog.SelectedPath;
                if (this.changed != null)
                {
                    this.changed(this, e);
                }
            }
        }
    }

    private void textEditorTextBox_TextChanged(object sender, EventArgs e)
    {
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    private void textEditorBrowseButton_Click(object sender, EventArgs e)
    {
        using (OpenFileDialog openFileDialog = new OpenFileDialog())
        {
            openFileDialog.Title = "Select the text editor";
            // Label and pattern alternate, separated by |; the first pair, .exe programs, is shown
            // by default.
            openFileDialog.Filter = "Programs (*.exe)|*.exe|All files (*.*)|*.*";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.textEditorTextBox.Text = openFileDialog.FileName;
                if (this.changed != null)
                {
                    this.changed(this, e);
                }
            }
        }
    }

    private void languagesTextBox_TextChanged(object sender, EventArgs e)
    {
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    /// <summary>
    /// Toggling Select area only changes whether the area fields are enabled, through
    /// UpdateControlStates.
    /// </summary>
    private void selectAreaCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        this.UpdateControlStates();
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    /// <summary>
    /// This also runs when SelectedIndex is set from code, as in LoadProfile and ResetToSaved.
    /// </summary>
    private void areaUnitComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    private void areaTopNumericUpDown_ValueChanged(object sender, EventArgs e)
    {
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    private void areaLeftNumericUpDown_ValueChanged(object sender, EventArgs e)
    {
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    private void areaWidthNumericUpDown_ValueChanged(object sender, EventArgs e)
    {
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    private void areaHeightNumericUpDown_ValueChanged(object sender, EventArgs e)
    {
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Handlers are wired here, so every later change made from code raises events too. The four
    /// NumericUpDowns get Maximum 100000 with the default Minimum 0, and the unit combo box is a
    /// drop-down list, so SelectedIndex is always one of the three units or -1.
    /// </summary>
    private void InitializeComponent()
    {
        this.ocrCheckBox = new System.Windows.Forms.CheckBox();
        this.optionsGroupBox = new System.Windows.Forms.GroupBox();
        this.openOutputCheckBox = new System.Windows.Forms.CheckBox();
        this.firstPageOnlyCheckBox = new System.Windows.Forms.CheckBox();
        this.filesGroupBox = new System.Windows.Forms.GroupBox();
        this.outputDirLabel = new System.Windows.Forms.Label();
        this.outputDirTextBox = new System.Windows.Forms.TextBox();
        this.outputDirBrowseButton = new System.Windows.Forms.Button();
        this.textEditorLabel = new System.Windows.Forms.Label();
        this.textEditorTextBox = new System.Windows.Forms.TextBox();
        this.textEditorBrowseButton = new System.Windows.Forms.Button();
        this.languagesLabel = new System.Windows.Forms.Label();
        this.languagesTextBox = new System.Windows.Forms.TextBox();
        this.areaGroupBox = new System.Windows.Forms.GroupBox();
        this.selectAreaCheckBox = new System.Windows.Forms.CheckBox();
        this.areaUnitLabel = new System.Windows.Forms.Label();
        this.areaUnitComboBox = new System.Windows.Forms.ComboBox();
        this.areaTopLabel = new System.Windows.Forms.Label();
        this.areaTopNumericUpDown = new System.Windows.Forms.NumericUpDown();
        this.areaLeftLabel = new System.Windows.Forms.Label();
        this.areaLeftNumericUpDown = new System.Windows.Forms.NumericUpDown();
        this.areaWidthLabel = new System.Windows.Forms.Label();
        this.areaWidthNumericUpDown = new System.Windows.Forms.NumericUpDown();
        this.areaHeightLabel = new System.Windows.Forms.Label();
        this.areaHeightNumericUpDown = new System.Windows.Forms.NumericUpDown();
        this.optionsGroupBox.SuspendLayout();
        this.filesGroupBox.SuspendLayout();
        this.areaGroupBox.SuspendLayout();
        ((ISupportInitialize)this.areaTopNumericUpDown).BeginInit();
        ((ISupportInitialize)this.areaLeftNumericUpDown).BeginInit();
        ((ISupportInitialize)this.areaWidthNumericUpDown).BeginInit();
        ((ISupportInitialize)this.areaHeightNumericUpDown).BeginInit();
        this.SuspendLayout();
        this.ocrCheckBox.AutoSize = true;
        this.ocrCheckBox.Location = new Point(3, 3);
        this.ocrCheckBox.Name = "ocrCheckBox";
        this.ocrCheckBox.Size = new Size(84, 17);
        this.ocrCheckBox.TabIndex = 0;
        this.ocrCheckBox.Text = "Enable OCR";
        this.ocrCheckBox.UseVisualStyleBackColor = true;
        this.ocrCheckBox.CheckedChanged += new EventHandler(this.ocrCheckBox_CheckedChanged);
        this.optionsGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.optionsGroupBox.Controls.Add(this.openOutputCheckBox);
        this.optionsGroupBox.Controls.Add(this.firstPageOnlyCheckBox);
        this.optionsGroupBox.Location = new Point(3, 26);
        this.optionsGroupBox.Name = "optionsGroupBox";
        this.optionsGroupBox.Size = new Size(524, 45);
        this.optionsGroupBox.TabIndex = 1;
        this.optionsGroupBox.TabStop = false;
        this.optionsGroupBox.Text = "Options";
        this.openOutputCheckBox.AutoSize = true;
        this.openOutputCheckBox.Location = new Point(12, 19);
        this.openOutputCheckBox.Name = "openOutputCheckBox";
        this.openOutputCheckBox.Size = new Size(84, 17);
        this.openOutputCheckBox.TabIndex = 0;
        this.openOutputCheckBox.Text = "Open output";
        this.openOutputCheckBox.UseVisualStyleBackColor = true;
        this.openOutputCheckBox.CheckedChanged += new EventHandler(this.openOutputCheckBox_CheckedChanged);
        this.firstPageOnlyCheckBox.AutoSize = true;
        this.firstPageOnlyCheckBox.Location = new Point(234, 19);
        this.firstPageOnlyCheckBox.Name = "firstPageOnlyCheckBox";
        this.firstPageOnlyCheckBox.Size = new Size(98, 17);
        this.firstPageOnlyCheckBox.TabIndex = 1;
        this.firstPageOnlyCheckBox.Text = "First page only";
        this.firstPageOnlyCheckBox.UseVisualStyleBackColor = true;
        this.firstPageOnlyCheckBox.CheckedChanged += new EventHandler(this.firstPageOnlyCheckBox_CheckedChanged);
        this.filesGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.filesGroupBox.Controls.Add(this.outputDirLabel);
        this.filesGroupBox.Controls.Add(this.outputDirTextBox);
        this.filesGroupBox.Controls.Add(this.outputDirBrowseButton);
        this.filesGroupBox.Controls.Add(this.textEditorLabel);
        this.filesGroupBox.Controls.Add(this.textEditorTextBox);
        this.filesGroupBox.Controls.Add(this.textEditorBrowseButton);
        this.filesGroupBox.Controls.Add(this.languagesLabel);
        this.filesGroupBox.Controls.Add(this.languagesTextBox);
        this.filesGroupBox.Location = new Point(3, 75);
        this.filesGroupBox.Name = "filesGroupBox";
        this.filesGroupBox.Size = new Size(524, 100);
        this.filesGroupBox.TabIndex = 2;
        this.filesGroupBox.TabStop = false;
        this.filesGroupBox.Text = "Output";
        this.outputDirLabel.AutoSize = true;
        this.outputDirLabel.Location = new Point(9, 22);
        this.outputDirLabel.Name = "outputDirLabel";
        this.outputDirLabel.Size = new Size(74, 13);
        this.outputDirLabel.TabIndex = 0;
        this.outputDirLabel.Text = "Output folder:";
        this.outputDirTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.outputDirTextBox.Location = new Point(160, 19);
        this.outputDirTextBox.MaxLength = 259;
        this.outputDirTextBox.Name = "outputDirTextBox";
        this.outputDirTextBox.Size = new Size(310, 20);
        this.outputDirTextBox.TabIndex = 1;
        this.outputDirTextBox.TextChanged += new EventHandler(this.outputDirTextBox_TextChanged);
        this.outputDirBrowseButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.outputDirBrowseButton.Location = new Point(476, 19);
        this.outputDirBrowseButton.Name = "outputDirBrowseButton";
        this.outputDirBrowseButton.Size = new Size(35, 20);
        this.outputDirBrowseButton.TabIndex = 2;
        this.outputDirBrowseButton.Text = "...";
        this.outputDirBrowseButton.UseVisualStyleBackColor = true;
        this.outputDirBrowseButton.Click += new EventHandler(this.outputDirBrowseButton_Click);
        this.textEditorLabel.AutoSize = true;
        this.textEditorLabel.Location = new Point(9, 48);
        this.textEditorLabel.Name = "textEditorLabel";
        this.textEditorLabel.Size = new Size(61, 13);
        this.textEditorLabel.TabIndex = 3;
        this.textEditorLabel.Text = "Text editor:";
        this.textEditorTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.textEditorTextBox.Location = new Point(160, 45);
        this.textEditorTextBox.MaxLength = 259;
        this.textEditorTextBox.Name = "textEditorTextBox";
        this.textEditorTextBox.Size = new Size(310, 20);
        this.textEditorTextBox.TabIndex = 4;
        this.textEditorTextBox.TextChanged += new EventHandler(this.textEditorTextBox_TextChanged);
        this.textEditorBrowseButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.textEditorBrowseButton.Location = new Point(476, 45);
        this.textEditorBrowseButton.Name = "textEditorBrowseButton";
        this.textEditorBrowseButton.Size = new Size(35, 20);
        this.textEditorBrowseButton.TabIndex = 5;
        this.textEditorBrowseButton.Text = "...";
        this.textEditorBrowseButton.UseVisualStyleBackColor = true;
        this.textEditorBrowseButton.Click += new EventHandler(this.textEditorBrowseButton_Click);
        this.languagesLabel.AutoSize = true;
        this.languagesLabel.Location = new Point(9, 74);
        this.languagesLabel.Name = "languagesLabel";
        this.languagesLabel.Size = new Size(145, 13);
        this.languagesLabel.TabIndex = 6;
        this.languagesLabel.Text = "Languages (comma separated):";
        this.languagesTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.languagesTextBox.Location = new Point(160, 71);
        this.languagesTextBox.MaxLength = 3999;
        this.languagesTextBox.Name = "languagesTextBox";
        this.languagesTextBox.Size = new Size(351, 20);
        this.languagesTextBox.TabIndex = 7;
        this.languagesTextBox.TextChanged += new EventHandler(this.languagesTextBox_TextChanged);
        this.areaGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.areaGroupBox.Controls.Add(this.selectAreaCheckBox);
        this.areaGroupBox.Controls.Add(this.areaUnitLabel);
        this.areaGroupBox.Controls.Add(this.areaUnitComboBox);
        this.areaGroupBox.Controls.Add(this.areaTopLabel);
        this.areaGroupBox.Controls.Add(this.areaTopNumericUpDown);
        this.areaGroupBox.Controls.Add(this.areaLeftLabel);
        this.areaGroupBox.Controls.Add(this.areaLeftNumericUpDown);
        this.areaGroupBox.Controls.Add(this.areaWidthLabel);
        this.areaGroupBox.Controls.Add(this.areaWidthNumericUpDown);
        this.areaGroupBox.Controls.Add(this.areaHeightLabel);
        this.areaGroupBox.Controls.Add(this.areaHeightNumericUpDown);
        this.areaGroupBox.Location = new Point(3, 179);
        this.areaGroupBox.Name = "areaGroupBox";
        this.areaGroupBox.Size = new Size(524, 100);
        this.areaGroupBox.TabIndex = 3;
        this.areaGroupBox.TabStop = false;
        this.areaGroupBox.Text = "Recognition area";
        this.selectAreaCheckBox.AutoSize = true;
        this.selectAreaCheckBox.Location = new Point(12, 19);
        this.selectAreaCheckBox.Name = "selectAreaCheckBox";
        this.selectAreaCheckBox.Size = new Size(80, 17);
        this.selectAreaCheckBox.TabIndex = 0;
        this.selectAreaCheckBox.Text = "Select area";
        this.selectAreaCheckBox.UseVisualStyleBackColor = true;
        this.selectAreaCheckBox.CheckedChanged += new EventHandler(this.selectAreaCheckBox_CheckedChanged);
        this.areaUnitLabel.AutoSize = true;
        this.areaUnitLabel.Location = new Point(9, 47);
        this.areaUnitLabel.Name = "areaUnitLabel";
        this.areaUnitLabel.Size = new Size(53, 13);
        this.areaUnitLabel.TabIndex = 1;
        this.areaUnitLabel.Text = "Area unit:";
        this.areaUnitComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.areaUnitComboBox.FormattingEnabled = true;
        this.areaUnitComboBox.Items.AddRange(new object[]
        {
            "Inches",
            "Millimeters",
            "Pixels"
        });
        this.areaUnitComboBox.Location = new Point(99, 44);
        this.areaUnitComboBox.Name = "areaUnitComboBox";
        this.areaUnitComboBox.Size = new Size(121, 21);
        this.areaUnitComboBox.TabIndex = 2;
        this.areaUnitComboBox.SelectedIndexChanged += new EventHandler(this.areaUnitComboBox_SelectedIndexChanged);
        this.areaTopLabel.AutoSize = true;
        this.areaTopLabel.Location = new Point(9, 74);
        this.areaTopLabel.Name = "areaTopLabel";
        this.areaTopLabel.Size = new Size(29, 13);
        this.areaTopLabel.TabIndex = 3;
        this.areaTopLabel.Text = "Top:";
        this.areaTopNumericUpDown.Location = new Point(50, 72);
        this.areaTopNumericUpDown.Maximum = new decimal(100000);
        this.areaTopNumericUpDown.Name = "areaTopNumericUpDown";
        this.areaTopNumericUpDown.Size = new Size(70, 20);
        this.areaTopNumericUpDown.TabIndex = 4;
        this.areaTopNumericUpDown.ValueChanged += new EventHandler(this.areaTopNumericUpDown_ValueChanged);
        this.areaLeftLabel.AutoSize = true;
        this.areaLeftLabel.Location = new Point(135, 74);
        this.areaLeftLabel.Name = "areaLeftLabel";
        this.areaLeftLabel.Size = new Size(28, 13);
        this.areaLeftLabel.TabIndex = 5;
        this.areaLeftLabel.Text = "Left:";
        this.areaLeftNumericUpDown.Location = new Point(175, 72);
        this.areaLeftNumericUpDown.Maximum = new decimal(100000);
        this.areaLeftNumericUpDown.Name = "areaLeftNumericUpDown";
        this.areaLeftNumericUpDown.Size = new Size(70, 20);
        this.areaLeftNumericUpDown.TabIndex = 6;
        this.areaLeftNumericUpDown.ValueChanged += new EventHandler(this.areaLeftNumericUpDown_ValueChanged);
        this.areaWidthLabel.AutoSize = true;
        this.areaWidthLabel.Location = new Point(260, 74);
        this.areaWidthLabel.Name = "areaWidthLabel";
        this.areaWidthLabel.Size = new Size(38, 13);
        this.areaWidthLabel.TabIndex = 7;
        this.areaWidthLabel.Text = "Width:";
        this.areaWidthNumericUpDown.Location = new Point(305, 72);
        this.areaWidthNumericUpDown.Maximum = new decimal(100000);
        this.areaWidthNumericUpDown.Name = "areaWidthNumericUpDown";
        this.areaWidthNumericUpDown.Size = new Size(70, 20);
        this.areaWidthNumericUpDown.TabIndex = 8;
        this.areaWidthNumericUpDown.ValueChanged += new EventHandler(this.areaWidthNumericUpDown_ValueChanged);
        this.areaHeightLabel.AutoSize = true;
        this.areaHeightLabel.Location = new Point(390, 74);
        this.areaHeightLabel.Name = "areaHeightLabel";
        this.areaHeightLabel.Size = new Size(41, 13);
        this.areaHeightLabel.TabIndex = 9;
        this.areaHeightLabel.Text = "Height:";
        this.areaHeightNumericUpDown.Location = new Point(437, 72);
        this.areaHeightNumericUpDown.Maximum = new decimal(100000);
        this.areaHeightNumericUpDown.Name = "areaHeightNumericUpDown";
        this.areaHeightNumericUpDown.Size = new Size(70, 20);
        this.areaHeightNumericUpDown.TabIndex = 10;
        this.areaHeightNumericUpDown.ValueChanged += new EventHandler(this.areaHeightNumericUpDown_ValueChanged);
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.areaGroupBox);
        this.Controls.Add(this.filesGroupBox);
        this.Controls.Add(this.optionsGroupBox);
        this.Controls.Add(this.ocrCheckBox);
        this.Name = "NetworkPage";
        this.Size = new Size(530, 414);
        this.optionsGroupBox.ResumeLayout(false);
        this.optionsGroupBox.PerformLayout();
        this.filesGroupBox.ResumeLayout(false);
        this.filesGroupBox.PerformLayout();
        ((ISupportInitialize)this.areaTopNumericUpDown).EndInit();
        ((ISupportInitialize)this.areaLeftNumericUpDown).EndInit();
        ((ISupportInitialize)this.areaWidthNumericUpDown).EndInit();
        ((ISupportInitialize)this.areaHeightNumericUpDown).EndInit();
        this.areaGroupBox.ResumeLayout(false);
        this.areaGroupBox.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private System.Windows.Forms.CheckBox ocrCheckBox;

    private System.Windows.Forms.GroupBox optionsGroupBox;

    private System.Windows.Forms.CheckBox openOutputCheckBox;

    private System.Windows.Forms.CheckBox firstPageOnlyCheckBox;

    private System.Windows.Forms.GroupBox filesGroupBox;

    private System.Windows.Forms.Label outputDirLabel;

    /// <summary>
    /// MaxLength 259 limits only what is typed; text set from code or a browse dialog can be
    /// longer.
    /// </summary>
    private System.Windows.Forms.TextBox outputDirTextBox;

    private System.Windows.Forms.Button outputDirBrowseButton;

    private System.Windows.Forms.Label textEditorLabel;

    private System.Windows.Forms.TextBox textEditorTextBox;

    private System.Windows.Forms.Button textEditorBrowseButton;

    private System.Windows.Forms.Label languagesLabel;

    /// <summary>
    /// MaxLength 3999 caps typed input; the list goes to SetOCRLanguages as typed, without
    /// splitting at commas.
    /// </summary>
    private System.Windows.Forms.TextBox languagesTextBox;

    private System.Windows.Forms.GroupBox areaGroupBox;

    private System.Windows.Forms.CheckBox selectAreaCheckBox;

    private System.Windows.Forms.Label areaUnitLabel;

    private System.Windows.Forms.ComboBox areaUnitComboBox;

    private System.Windows.Forms.Label areaTopLabel;

    /// <summary>
    /// The four area boxes are read as int everywhere, and each value is stored and compared on its
    /// own.
    /// </summary>
    private System.Windows.Forms.NumericUpDown areaTopNumericUpDown;

    private System.Windows.Forms.Label areaLeftLabel;

    private System.Windows.Forms.NumericUpDown areaLeftNumericUpDown;

    private System.Windows.Forms.Label areaWidthLabel;

    private System.Windows.Forms.NumericUpDown areaWidthNumericUpDown;

    private System.Windows.Forms.Label areaHeightLabel;

    private System.Windows.Forms.NumericUpDown areaHeightNumericUpDown;
}
