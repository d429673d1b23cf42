/*
 * Edits a printer profile's barcode settings through PrinterNativeApi, always addressing the
 * profile's devmode handle. LoadProfile fills the controls and can snapshot them as the original
 * values. HasChanges, GetChangeDescription and ResetToSaved all work against that snapshot.
 * CanApply validates the value before ApplyChanges writes the enable state, value, source and
 * driver ini values back. Every edit to the checkbox, value box or source list raises the changed
 * handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class DatabasePage : UserControl, IConfigurable
{
    private EventHandler changed;

    private EventHandler applied;

    private EventHandler<ItemChangedArgs> itemChanged;

    private EventHandler propertiesRequested;

    /// <summary>
    /// Set only by LoadProfile; CanApply and ApplyChanges dereference it, so a profile must be
    /// loaded before either is called.
    /// </summary>
    private PrinterNativeApi.PrinterProfile profile;

    /// <summary>
    /// The three original fields form the snapshot taken by LoadProfile when storeAsOriginal is
    /// true; they start as false, empty and 0.
    /// </summary>
    private bool originalBarcodeEnabled;

    private string originalBarcodeValue = string.Empty;

    private int originalValueSource;

    private IContainer components = null;

    public DatabasePage()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Greys out the type, value and source fields whenever barcode printing is unchecked.
    /// </summary>
    private void UpdateControlStates()
    {
        this.barcodeGroupBox.Enabled = this.barcodeEnabledCheckBox.Checked;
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
    /// Setting the control values here fires their change events, so changed handlers run during
    /// loading as well as during user edits.
    /// </summary>
    public void LoadProfile(PrinterNativeApi.PrinterProfile printerProfile, bool storeAsOriginal)
    {
        this.profile = printerProfile;
        this.barcodeEnabledCheckBox.Checked = PrinterNativeApi.IsBarcodeEnabled(this.profile.GetDevModeHandle());
        this.barcodeTypeTextBox.Text = PrinterNativeApi.GetBarcodeTypeName(this.profile.GetDevModeHandle());
        this.barcodeValueTextBox.Text = PrinterNativeApi.GetBarcodeValueText(this.profile.GetDevModeHandle());
        // The native value becomes a list index: 0 to 3 pick an entry, -1 clears the selection,
        // and any other value makes the ComboBox throw ArgumentOutOfRangeException.
        this.valueSourceComboBox.SelectedIndex = PrinterNativeApi.GetBarcodeValueSource(this.profile.GetDevModeHandle());
        // With storeAsOriginal false, the controls show the new profile but the old snapshot
        // stays, so HasChanges reports any difference between them.
        if (storeAsOriginal)
        {
            this.originalBarcodeEnabled = this.barcodeEnabledCheckBox.Checked;
            this.originalBarcodeValue = this.barcodeValueTextBox.Text;
            this.originalValueSource = this.valueSourceComboBox.SelectedIndex;
        }
        this.UpdateControlStates();
    }

    public bool HasChanges()
    {
        // Compares the three editable values only; the read-only type name is never part of the
        // change state.
        return this.barcodeEnabledCheckBox.Checked != this.originalBarcodeEnabled || this.barcodeValueTextBox.Text != this.originalBarcodeValue || this.valueSourceComboBox.SelectedIndex != this.originalValueSource;
    }

    public bool CanApply()
    {
        // The value is checked against the barcode type only while printing is enabled, so a
        // disabled barcode with an invalid value still passes.
        if (this.barcodeEnabledCheckBox.Checked && !PrinterNativeApi.VerifyBarcodeValue(this.profile.GetDevModeHandle(), this.barcodeValueTextBox.Text))
        {
            MessageBox.Show("The barcode value is not valid for this barcode type.", "Printer Manager", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.barcodeValueTextBox.Focus();
            return false;
        }
        return true;
    }

    public void ApplyChanges()
    {
        if (this.barcodeEnabledCheckBox.Checked)
        {
            PrinterNativeApi.EnableBarcode(this.profile.GetDevModeHandle());
        }
        else
        {
            PrinterNativeApi.DisableBarcode(this.profile.GetDevModeHandle());
        }
        // The value and source are written even when the barcode is disabled, which keeps them for
        // a later re-enable.
        PrinterNativeApi.SetBarcodeValue(this.profile.GetDevModeHandle(), this.barcodeValueTextBox.Text);
        PrinterNativeApi.SetBarcodeValueSource(this.profile.GetDevModeHandle(), this.valueSourceComboBox.SelectedIndex);
        PrinterNativeApi.WritePrinterDriverIniValues(this.profile.GetDevModeHandle(), this.valueSourceComboBox.SelectedIndex);
    }

    /// <summary>
    /// Restoring the controls fires their change events, so changed handlers run as if the user had
    /// edited them.
    /// </summary>
    public void ResetToSaved()
    {
        this.barcodeEnabledCheckBox.Checked = this.originalBarcodeEnabled;
        this.barcodeValueTextBox.Text = this.originalBarcodeValue;
        this.valueSourceComboBox.SelectedIndex = this.originalValueSource;
        this.UpdateControlStates();
    }

    /// <summary>
    /// For example, if only the value went from "A" to "B", the result is "Barcode
    /// settings:\r\nBarcode value: B\r\n".
    /// </summary>
    public string GetChangeDescription()
    {
        if (!this.HasChanges())
        {
            return string.Empty;
        }
        string result = "Barcode settings:\r\n";
        if (this.barcodeEnabledCheckBox.Checked != this.originalBarcodeEnabled)
        {
            result = result + "Print a barcode: " + PrinterNativeApi.BoolToText(this.barcodeEnabledCheckBox.Checked) + "\r\n";
        }
        if (this.barcodeValueTextBox.Text != this.originalBarcodeValue)
        {
            result = result + "Barcode value: " + this.barcodeValueTextBox.Text + "\r\n";
        }
        if (this.valueSourceComboBox.SelectedIndex != this.originalValueSource)
        {
            // Uses the list entry's display text, such as "Print job name", rather than its index.
            result = result + "Value source: " + this.valueSourceComboBox.Text + "\r\n";
        }
        return result;
    }

    private void barcodeEnabledCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        this.UpdateControlStates();
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    private void barcodeValueTextBox_TextChanged(object sender, EventArgs e)
    {
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    private void valueSourceComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    /// <summary>
    /// Disposes the designer component container, when there is one, before the base control.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.barcodeEnabledCheckBox = new System.Windows.Forms.CheckBox();
        this.barcodeGroupBox = new System.Windows.Forms.GroupBox();
        this.barcodeTypeLabel = new System.Windows.Forms.Label();
        this.barcodeTypeTextBox = new System.Windows.Forms.TextBox();
        this.barcodeValueLabel = new System.Windows.Forms.Label();
        this.barcodeValueTextBox = new System.Windows.Forms.TextBox();
        this.valueSourceLabel = new System.Windows.Forms.Label();
        this.valueSourceComboBox = new System.Windows.Forms.ComboBox();
        this.barcodeGroupBox.SuspendLayout();
        this.SuspendLayout();
        this.barcodeEnabledCheckBox.AutoSize = true;
        this.barcodeEnabledCheckBox.Location = new Point(3, 3);
        this.barcodeEnabledCheckBox.Name = "barcodeEnabledCheckBox";
        this.barcodeEnabledCheckBox.Size = new Size(98, 17);
        this.barcodeEnabledCheckBox.TabIndex = 0;
        this.barcodeEnabledCheckBox.Text = "Print a barcode";
        this.barcodeEnabledCheckBox.UseVisualStyleBackColor = true;
        this.barcodeEnabledCheckBox.CheckedChanged += new EventHandler(this.barcodeEnabledCheckBox_CheckedChanged);
        this.barcodeGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.barcodeGroupBox.Controls.Add(this.barcodeTypeLabel);
        this.barcodeGroupBox.Controls.Add(this.barcodeTypeTextBox);
        this.barcodeGroupBox.Controls.Add(this.barcodeValueLabel);
        this.barcodeGroupBox.Controls.Add(this.barcodeValueTextBox);
        this.barcodeGroupBox.Controls.Add(this.valueSourceLabel);
        this.barcodeGroupBox.Controls.Add(this.valueSourceComboBox);
        this.barcodeGroupBox.Location = new Point(3, 26);
        this.barcodeGroupBox.Name = "barcodeGroupBox";
        this.barcodeGroupBox.Size = new Size(524, 105);
        this.barcodeGroupBox.TabIndex = 1;
        this.barcodeGroupBox.TabStop = false;
        this.barcodeGroupBox.Text = "Barcode";
        this.barcodeTypeLabel.AutoSize = true;
        this.barcodeTypeLabel.Location = new Point(9, 22);
        this.barcodeTypeLabel.Name = "barcodeTypeLabel";
        this.barcodeTypeLabel.Size = new Size(72, 13);
        this.barcodeTypeLabel.TabIndex = 0;
        this.barcodeTypeLabel.Text = "Barcode type:";
        this.barcodeTypeTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.barcodeTypeTextBox.Location = new Point(99, 19);
        this.barcodeTypeTextBox.Name = "barcodeTypeTextBox";
        this.barcodeTypeTextBox.ReadOnly = true;
        this.barcodeTypeTextBox.Size = new Size(412, 20);
        this.barcodeTypeTextBox.TabIndex = 1;
        this.barcodeValueLabel.AutoSize = true;
        this.barcodeValueLabel.Location = new Point(9, 48);
        this.barcodeValueLabel.Name = "barcodeValueLabel";
        this.barcodeValueLabel.Size = new Size(37, 13);
        this.barcodeValueLabel.TabIndex = 2;
        this.barcodeValueLabel.Text = "Value:";
        this.barcodeValueTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.barcodeValueTextBox.Location = new Point(99, 45);
        this.barcodeValueTextBox.Name = "barcodeValueTextBox";
        this.barcodeValueTextBox.Size = new Size(412, 20);
        this.barcodeValueTextBox.TabIndex = 3;
        this.barcodeValueTextBox.TextChanged += new EventHandler(this.barcodeValueTextBox_TextChanged);
        this.valueSourceLabel.AutoSize = true;
        this.valueSourceLabel.Location = new Point(9, 74);
        this.valueSourceLabel.Name = "valueSourceLabel";
        this.valueSourceLabel.Size = new Size(72, 13);
        this.valueSourceLabel.TabIndex = 4;
        this.valueSourceLabel.Text = "Value source:";
        this.valueSourceComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.valueSourceComboBox.FormattingEnabled = true;
        this.valueSourceComboBox.Items.AddRange(new object[]
        {
            "Fixed value",
            "Document file name",
            "Print job name",
            "Page text"
        });
        this.valueSourceComboBox.Location = new Point(99, 71);
        this.valueSourceComboBox.Name = "valueSourceComboBox";
        this.valueSourceComboBox.Size = new Size(200, 21);
        this.valueSourceComboBox.TabIndex = 5;
        this.valueSourceComboBox.SelectedIndexChanged += new EventHandler(this.valueSourceComboBox_SelectedIndexChanged);
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.barcodeGroupBox);
        this.Controls.Add(this.barcodeEnabledCheckBox);
        this.Name = "DatabasePage";
        this.Size = new Size(530, 414);
        this.barcodeGroupBox.ResumeLayout(false);
        this.barcodeGroupBox.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private System.Windows.Forms.CheckBox barcodeEnabledCheckBox;

    private System.Windows.Forms.GroupBox barcodeGroupBox;

    private System.Windows.Forms.Label barcodeTypeLabel;

    private System.Windows.Forms.TextBox barcodeTypeTextBox;

    private System.Windows.Forms.Label barcodeValueLabel;

    private System.Windows.Forms.TextBox barcodeValueTextBox;

    private System.Windows.Forms.Label valueSourceLabel;

    private System.Windows.Forms.ComboBox valueSourceComboBox;
}
