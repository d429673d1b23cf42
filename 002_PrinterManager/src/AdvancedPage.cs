/*
 * Edits two settings stored in a printer profile's device mode: whether debug logging is on, and
 * the folder the log goes to. LoadProfile reads both values through the profile's devmode handle
 * and, when asked, records them as the baseline. HasChanges, GetChangeDescription and ResetToSaved
 * compare against that baseline or restore it. Checkbox, text and browse edits notify the host
 * through the handler added with AddChanged. The host must call CanApply before ApplyChanges,
 * which writes both values back through the same handle.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The Debug Logging page: the driver's debug log and its folder.
/// </summary>
public sealed class AdvancedPage : UserControl, IConfigurable
{
    private EventHandler changed;

    private EventHandler applied;

    private EventHandler<ItemChangedArgs> itemChanged;

    private EventHandler propertiesRequested;

    private PrinterNativeApi.PrinterProfile profile;

    private IContainer components = null;

    /// <summary>
    /// Baseline set by LoadProfile only when storeAsOriginal is true; HasChanges compares against
    /// it and ResetToSaved restores it.
    /// </summary>
    private bool originalDebugLogging;

    /// <summary>
    /// Baseline folder text, compared as an exact string, so a change of letter case or an added
    /// trailing slash counts as a change.
    /// </summary>
    private string originalLogDir = string.Empty;

    public AdvancedPage()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// The folder controls follow the checkbox; their text is kept while they are disabled.
    /// </summary>
    private void UpdateControlStates()
    {
        bool enabled = this.debugLoggingCheckBox.Checked;
        this.logDirLabel.Enabled = enabled;
        this.logDirTextBox.Enabled = enabled;
        this.logDirBrowseButton.Enabled = enabled;
    }

    public void AddChanged(EventHandler handler)
    {
        // Delegate.Combine appends, so adding the same handler twice makes it run twice per
        // notification.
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

    public void ResetToSaved()
    {
        this.debugLoggingCheckBox.Checked = this.originalDebugLogging;
        this.logDirTextBox.Text = this.originalLogDir;
        this.UpdateControlStates();
    }

    public string GetChangeDescription()
    {
        // Gives a heading plus one line per differing setting; for example, if only the folder
        // changed, the result is the heading and "Log folder: " with the new text.
        if (!this.HasChanges())
        {
            return string.Empty;
        }
        string result = "Debug logging settings:\r\n";
        if (this.debugLoggingCheckBox.Checked != this.originalDebugLogging)
        {
            result = result + "Enable debug logging: " + PrinterNativeApi.BoolToText(this.debugLoggingCheckBox.Checked) + "\r\n";
        }
        if (this.logDirTextBox.Text != this.originalLogDir)
        {
            result = result + "Log folder: " + this.logDirTextBox.Text + "\r\n";
        }
        return result;
    }

    public bool HasChanges()
    {
        return this.debugLoggingCheckBox.Checked != this.originalDebugLogging || this.logDirTextBox.Text != this.originalLogDir;
    }

    public bool CanApply()
    {
        // The folder is validated only while logging is on, so any folder text passes when logging
        // is off.
        if (this.debugLoggingCheckBox.Checked)
        {
            string text = this.logDirTextBox.Text;
            if (!PrinterNativeApi.ValidateOutputDirectory("Debug log folder", ref text))
            {
                this.logDirTextBox.Focus();
                return false;
            }
            // ValidateOutputDirectory may adjust the path through ref; writing it back raises
            // TextChanged, and so the changed handler, whenever the text differs.
            this.logDirTextBox.Text = text;
        }
        return true;
    }

    public void ApplyChanges()
    {
        // Both values are written even if unchanged; profile is set only in LoadProfile, so that
        // must run first.
        PrinterNativeApi.SetDebugLoggingEnabled(this.profile.GetDevModeHandle(), this.debugLoggingCheckBox.Checked);
        PrinterNativeApi.SetDebugLoggingDirectory(this.profile.GetDevModeHandle(), this.logDirTextBox.Text);
    }

    public void LoadProfile(PrinterNativeApi.PrinterProfile printerProfile, bool storeAsOriginal)
    {
        this.profile = printerProfile;
        // Setting the controls can raise their change events, so a load may notify an already
        // registered changed handler.
        this.debugLoggingCheckBox.Checked = PrinterNativeApi.IsDebugLoggingEnabled(this.profile.GetDevModeHandle());
        this.logDirTextBox.Text = PrinterNativeApi.GetDebugLoggingDirectoryText(this.profile.GetDevModeHandle());
        // With storeAsOriginal false, the loaded values show as pending changes against the
        // earlier baseline.
        if (storeAsOriginal)
        {
            this.originalDebugLogging = this.debugLoggingCheckBox.Checked;
            this.originalLogDir = this.logDirTextBox.Text;
        }
        this.UpdateControlStates();
    }

    private void debugLoggingCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        this.UpdateControlStates();
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    private void logDirTextBox_TextChanged(object sender, EventArgs e)
    {
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    private void logDirBrowseButton_Click(object sender, EventArgs e)
    {
        using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
        {
            folderBrowserDialog.Description = "Select the folder for the debug log files.";
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // Cancelling the dialog changes nothing; on OK, the Text assignment already raises
                // TextChanged when the path differs, so the host may be notified twice.
                this.logDirTextBox.Text = folderBrowserDialog.SelectedPath;
                if (this.changed != null)
                {
                    this.changed(this, e);
                }
            }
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

    private void InitializeComponent()
    {
        this.debugLoggingCheckBox = new System.Windows.Forms.CheckBox();
        this.loggingGroupBox = new System.Windows.Forms.GroupBox();
        this.logDirLabel = new System.Windows.Forms.Label();
        this.logDirTextBox = new System.Windows.Forms.TextBox();
        this.logDirBrowseButton = new System.Windows.Forms.Button();
        this.loggingGroupBox.SuspendLayout();
        this.SuspendLayout();
        this.debugLoggingCheckBox.AutoSize = true;
        this.debugLoggingCheckBox.Location = new Point(3, 3);
        this.debugLoggingCheckBox.Name = "debugLoggingCheckBox";
        this.debugLoggingCheckBox.Size = new Size(130, 17);
        this.debugLoggingCheckBox.TabIndex = 0;
        this.debugLoggingCheckBox.Text = "Enable debug logging";
        this.debugLoggingCheckBox.UseVisualStyleBackColor = true;
        this.debugLoggingCheckBox.CheckedChanged += new EventHandler(this.debugLoggingCheckBox_CheckedChanged);
        this.loggingGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.loggingGroupBox.Controls.Add(this.logDirLabel);
        this.loggingGroupBox.Controls.Add(this.logDirTextBox);
        this.loggingGroupBox.Controls.Add(this.logDirBrowseButton);
        this.loggingGroupBox.Location = new Point(3, 26);
        this.loggingGroupBox.Name = "loggingGroupBox";
        this.loggingGroupBox.Size = new Size(524, 48);
        this.loggingGroupBox.TabIndex = 1;
        this.loggingGroupBox.TabStop = false;
        this.loggingGroupBox.Text = "Debug log";
        this.logDirLabel.AutoSize = true;
        this.logDirLabel.Location = new Point(9, 22);
        this.logDirLabel.Name = "logDirLabel";
        this.logDirLabel.Size = new Size(57, 13);
        this.logDirLabel.TabIndex = 0;
        this.logDirLabel.Text = "Log folder:";
        this.logDirTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.logDirTextBox.Location = new Point(99, 19);
        this.logDirTextBox.MaxLength = 259;
        this.logDirTextBox.Name = "logDirTextBox";
        this.logDirTextBox.Size = new Size(371, 20);
        this.logDirTextBox.TabIndex = 1;
        this.logDirTextBox.TextChanged += new EventHandler(this.logDirTextBox_TextChanged);
        this.logDirBrowseButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.logDirBrowseButton.Location = new Point(476, 19);
        this.logDirBrowseButton.Name = "logDirBrowseButton";
        this.logDirBrowseButton.Size = new Size(35, 20);
        this.logDirBrowseButton.TabIndex = 2;
        this.logDirBrowseButton.Text = "...";
        this.logDirBrowseButton.UseVisualStyleBackColor = true;
        this.logDirBrowseButton.Click += new EventHandler(this.logDirBrowseButton_Click);
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.loggingGroupBox);
        this.Controls.Add(this.debugLoggingCheckBox);
        this.Name = "AdvancedPage";
        this.Size = new Size(530, 414);
        this.loggingGroupBox.ResumeLayout(false);
        this.loggingGroupBox.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private System.Windows.Forms.CheckBox debugLoggingCheckBox;

    private System.Windows.Forms.GroupBox loggingGroupBox;

    private System.Windows.Forms.Label logDirLabel;

    private System.Windows.Forms.TextBox logDirTextBox;

    private System.Windows.Forms.Button logDirBrowseButton;
}
