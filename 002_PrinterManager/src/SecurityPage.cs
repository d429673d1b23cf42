/*
 * Edits the SharePoint upload settings of a printer profile through PrinterNativeApi, using the
 * profile's device mode handle. LoadProfile reads each setting into the controls and can also
 * store those values as the saved baseline. HasChanges and GetChangeDescription compare the
 * controls against that baseline, CanApply checks the log file path, and ApplyChanges writes all
 * nine settings back. Every public operation first calls SharePointProgramFileExists. When it
 * returns false, the page loads nothing, reports no changes, allows apply and writes nothing.
 * LoadProfile must run first, because profile is null until it sets it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The SharePoint page: upload of the printed files to a SharePoint server.
/// </summary>
public sealed class SecurityPage : UserControl, IConfigurable
{
    /// <summary>
    /// Handlers invoked by every control's change event, with this page as the sender; they are
    /// attached through AddChanged.
    /// </summary>
    private EventHandler changed;

    private EventHandler applied;

    private EventHandler<ItemChangedArgs> itemChanged;

    private EventHandler propertiesRequested;

    /// <summary>
    /// Set by LoadProfile. Every method that reaches the native API dereferences it, so it must not
    /// be called before a profile is loaded.
    /// </summary>
    private PrinterNativeApi.PrinterProfile profile;

    private IContainer components = null;

    /// <summary>
    /// The original fields hold the baseline that LoadProfile stores when storeAsOriginal is true;
    /// HasChanges, GetChangeDescription and ResetToSaved compare against it or restore from it. The
    /// string fields start empty rather than null, so comparisons before the first load compare
    /// against empty text.
    /// </summary>
    private bool originalUpload;

    private bool originalHttps;

    private bool originalSilent;

    private bool originalDeleteFiles;

    private string originalServer = string.Empty;

    private string originalFolder = string.Empty;

    private string originalUserName = string.Empty;

    private string originalPassword = string.Empty;

    private string originalLogFile = string.Empty;

    public SecurityPage()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Enables the upload check box only when the SharePoint program file exists, and the three
    /// group boxes only when the file exists and upload is checked. For example, if the file exists
    /// and upload is unchecked, the check box is enabled and all groups are disabled; if the file
    /// is missing, everything is disabled whatever the check state.
    /// </summary>
    private void UpdateControlStates()
    {
        bool enabled = PrinterNativeApi.SharePointProgramFileExists(this.profile.GetDevModeHandle());
        this.uploadCheckBox.Enabled = enabled;
        if (enabled)
        {
            enabled = this.uploadCheckBox.Checked;
        }
        this.serverGroupBox.Enabled = enabled;
        this.optionsGroupBox.Enabled = enabled;
        this.loggingGroupBox.Enabled = enabled;
    }

    /// <summary>
    /// Delegate.Combine with a null field returns the handler itself, so the first call simply
    /// stores it. Adding the same handler twice makes it run twice. The three Add methods below
    /// follow the same pattern.
    /// </summary>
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
    /// Each assignment can raise a change event, so the changed handlers may fire several times.
    /// The final UpdateControlStates call covers the case where the upload box keeps its value and
    /// its own handler does not run.
    /// </summary>
    public void ResetToSaved()
    {
        this.uploadCheckBox.Checked = this.originalUpload;
        this.serverTextBox.Text = this.originalServer;
        this.folderTextBox.Text = this.originalFolder;
        this.userNameTextBox.Text = this.originalUserName;
        this.passwordTextBox.Text = this.originalPassword;
        this.httpsCheckBox.Checked = this.originalHttps;
        this.silentCheckBox.Checked = this.originalSilent;
        this.deleteFilesCheckBox.Checked = this.originalDeleteFiles;
        this.logFileTextBox.Text = this.originalLogFile;
        this.UpdateControlStates();
    }

    /// <summary>
    /// Builds a summary that starts with a header line and adds one CRLF-terminated line per
    /// changed setting; the password value itself is never included. For example, if only the
    /// server changed to X, the result is "SharePoint settings:\r\nServer: X\r\n". It returns an
    /// empty string when nothing changed or the program file is missing.
    /// </summary>
    public string GetChangeDescription()
    {
        if (!this.HasChanges())
        {
            return string.Empty;
        }
        if (!PrinterNativeApi.SharePointProgramFileExists(this.profile.GetDevModeHandle()))
        {
            return string.Empty;
        }
        string result = "SharePoint settings:\r\n";
        if (this.uploadCheckBox.Checked != this.originalUpload)
        {
            result = result + "Upload to SharePoint: " + PrinterNativeApi.BoolToText(this.uploadCheckBox.Checked) + "\r\n";
        }
        if (this.serverTextBox.Text != this.originalServer)
        {
            result = result + "Server: " + this.serverTextBox.Text + "\r\n";
        }
        if (this.folderTextBox.Text != this.originalFolder)
        {
            result = result + "Folder: " + this.folderTextBox.Text + "\r\n";
        }
        if (this.userNameTextBox.Text != this.originalUserName)
        {
            result = result + "User name: " + this.userNameTextBox.Text + "\r\n";
        }
        if (this.passwordTextBox.Text != this.originalPassword)
        {
            result = result + "Password: changed\r\n";
        }
        if (this.httpsCheckBox.Checked != this.originalHttps)
        {
            result = result + "Use HTTPS: " + PrinterNativeApi.BoolToText(this.httpsCheckBox.Checked) + "\r\n";
        }
        if (this.silentCheckBox.Checked != this.originalSilent)
        {
            result = result + "Upload silently: " + PrinterNativeApi.BoolToText(this.silentCheckBox.Checked) + "\r\n";
        }
        if (this.deleteFilesCheckBox.Checked != this.originalDeleteFiles)
        {
            result = result + "Delete files after upload: " + PrinterNativeApi.BoolToText(this.deleteFilesCheckBox.Checked) + "\r\n";
        }
        if (this.logFileTextBox.Text != this.originalLogFile)
        {
            result = result + "Log file: " + this.logFileTextBox.Text + "\r\n";
        }
        return result;
    }

    /// <summary>
    /// Returns false when the program file is missing, whatever the controls hold. Otherwise it
    /// returns true if any of the nine values differ from the baseline. String comparison is
    /// ordinal, so a change only in case or spacing still counts.
    /// </summary>
    public bool HasChanges()
    {
        if (!PrinterNativeApi.SharePointProgramFileExists(this.profile.GetDevModeHandle()))
        {
            return false;
        }
        return this.uploadCheckBox.Checked != this.originalUpload || this.serverTextBox.Text != this.originalServer || this.folderTextBox.Text != this.originalFolder || this.userNameTextBox.Text != this.originalUserName || this.passwordTextBox.Text != this.originalPassword || this.httpsCheckBox.Checked != this.originalHttps || this.silentCheckBox.Checked != this.originalSilent || this.deleteFilesCheckBox.Checked != this.originalDeleteFiles || this.logFileTextBox.Text != this.originalLogFile;
    }

    /// <summary>
    /// Only the log file is validated, and an empty path passes. ValidateOutputFilePath may rewrite
    /// the path through ref, and the rewritten text is put back into the box, which raises changed.
    /// On failure, focus moves to the log file box so the user can correct it.
    /// </summary>
    public bool CanApply()
    {
        if (!PrinterNativeApi.SharePointProgramFileExists(this.profile.GetDevModeHandle()))
        {
            return true;
        }
        if (this.logFileTextBox.Text != string.Empty)
        {
            string text = this.logFileTextBox.Text;
            if (!PrinterNativeApi.ValidateOutputFilePath(ref text))
            {
                this.logFileTextBox.Focus();
                return false;
            }
            this.logFileTextBox.Text = text;
        }
        return true;
    }

    /// <summary>
    /// Writes all nine values whether or not they changed. The baseline is not updated here; it
    /// only moves when LoadProfile runs with storeAsOriginal true.
    /// </summary>
    public void ApplyChanges()
    {
        if (!PrinterNativeApi.SharePointProgramFileExists(this.profile.GetDevModeHandle()))
        {
            return;
        }
        PrinterNativeApi.SetSharePointUpload(this.profile.GetDevModeHandle(), this.uploadCheckBox.Checked);
        PrinterNativeApi.SetSharePointServer(this.profile.GetDevModeHandle(), this.serverTextBox.Text);
        PrinterNativeApi.SetSharePointDirectory(this.profile.GetDevModeHandle(), this.folderTextBox.Text);
        PrinterNativeApi.SetSharePointUser(this.profile.GetDevModeHandle(), this.userNameTextBox.Text);
        PrinterNativeApi.SetSharePointPass(this.profile.GetDevModeHandle(), this.passwordTextBox.Text);
        PrinterNativeApi.SetSharePointHTTPS(this.profile.GetDevModeHandle(), this.httpsCheckBox.Checked);
        PrinterNativeApi.SetSharePointSilent(this.profile.GetDevModeHandle(), this.silentCheckBox.Checked);
        PrinterNativeApi.SetSharePointDelete(this.profile.GetDevModeHandle(), this.deleteFilesCheckBox.Checked);
        PrinterNativeApi.SetSharePointLogfile(this.profile.GetDevModeHandle(), this.logFileTextBox.Text);
    }

    /// <summary>
    /// The profile is stored before the existence check so that UpdateControlStates can use it on
    /// the early return. In that case the controls and baseline keep their earlier values. With
    /// storeAsOriginal false, loaded values that differ from the baseline show up as changes.
    /// Filling the controls raises changed during the load.
    /// </summary>
    public void LoadProfile(PrinterNativeApi.PrinterProfile printerProfile, bool storeAsOriginal)
    {
        this.profile = printerProfile;
        if (!PrinterNativeApi.SharePointProgramFileExists(this.profile.GetDevModeHandle()))
        {
            this.UpdateControlStates();
            return;
        }
        this.uploadCheckBox.Checked = PrinterNativeApi.IsSharePointUploadEnabled(this.profile.GetDevModeHandle());
        this.serverTextBox.Text = PrinterNativeApi.GetSharePointServerText(this.profile.GetDevModeHandle());
        this.folderTextBox.Text = PrinterNativeApi.GetSharePointDirectoryText(this.profile.GetDevModeHandle());
        this.userNameTextBox.Text = PrinterNativeApi.GetSharePointUserText(this.profile.GetDevModeHandle());
        this.passwordTextBox.Text = PrinterNativeApi.GetSharePointPassText(this.profile.GetDevModeHandle());
        this.httpsCheckBox.Checked = PrinterNativeApi.IsSharePointHTTPSEnabled(this.profile.GetDevModeHandle());
        this.silentCheckBox.Checked = PrinterNativeApi.IsSharePointSilentEnabled(this.profile.GetDevModeHandle());
        this.deleteFilesCheckBox.Checked = PrinterNativeApi.IsSharePointDeleteEnabled(this.profile.GetDevModeHandle());
        this.logFileTextBox.Text = PrinterNativeApi.GetSharePointLogfileText(this.profile.GetDevModeHandle());
        if (storeAsOriginal)
        {
            this.originalUpload = this.uploadCheckBox.Checked;
            this.originalServer = this.serverTextBox.Text;
            this.originalFolder = this.folderTextBox.Text;
            this.originalUserName = this.userNameTextBox.Text;
            this.originalPassword = this.passwordTextBox.Text;
            this.originalHttps = this.httpsCheckBox.Checked;
            this.originalSilent = this.silentCheckBox.Checked;
            this.originalDeleteFiles = this.deleteFilesCheckBox.Checked;
            this.originalLogFile = this.logFileTextBox.Text;
        }
        this.UpdateControlStates();
    }

    /// <summary>
    /// Updates control enabling before notifying, so handlers see the group boxes in their new
    /// state.
    /// </summary>
    private void uploadCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        this.UpdateControlStates();
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    /// <summary>
    /// This and each handler below forward the control's event args to the changed handlers. The
    /// null check skips the call when nothing is attached.
    /// </summary>
    private void serverTextBox_TextChanged(object sender, EventArgs e)
    {
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    private void folderTextBox_TextChanged(object sender, EventArgs e)
    {
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    private void userNameTextBox_TextChanged(object sender, EventArgs e)
    {
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    private void passwordTextBox_TextChanged(object sender, EventArgs e)
    {
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    private void httpsCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    private void silentCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    private void deleteFilesCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    private void logFileTextBox_TextChanged(object sender, EventArgs e)
    {
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    /// <summary>
    /// components stays null unless something assigns it, so normally only the base class disposes
    /// the child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Server, folder, user name and password accept at most 499 characters, and the log file
    /// accepts 259. The password box masks its input with asterisks. Each editing control's change
    /// event is wired here to its handler, which is how user edits reach the changed handlers.
    /// </summary>
    private void InitializeComponent()
    {
        this.uploadCheckBox = new System.Windows.Forms.CheckBox();
        this.serverGroupBox = new System.Windows.Forms.GroupBox();
        this.serverLabel = new System.Windows.Forms.Label();
        this.serverTextBox = new System.Windows.Forms.TextBox();
        this.folderLabel = new System.Windows.Forms.Label();
        this.folderTextBox = new System.Windows.Forms.TextBox();
        this.userNameLabel = new System.Windows.Forms.Label();
        this.userNameTextBox = new System.Windows.Forms.TextBox();
        this.passwordLabel = new System.Windows.Forms.Label();
        this.passwordTextBox = new System.Windows.Forms.TextBox();
        this.httpsCheckBox = new System.Windows.Forms.CheckBox();
        this.optionsGroupBox = new System.Windows.Forms.GroupBox();
        this.silentCheckBox = new System.Windows.Forms.CheckBox();
        this.deleteFilesCheckBox = new System.Windows.Forms.CheckBox();
        this.loggingGroupBox = new System.Windows.Forms.GroupBox();
        this.logFileLabel = new System.Windows.Forms.Label();
        this.logFileTextBox = new System.Windows.Forms.TextBox();
        this.serverGroupBox.SuspendLayout();
        this.optionsGroupBox.SuspendLayout();
        this.loggingGroupBox.SuspendLayout();
        this.SuspendLayout();
        this.uploadCheckBox.AutoSize = true;
        this.uploadCheckBox.Location = new Point(3, 3);
        this.uploadCheckBox.Name = "uploadCheckBox";
        this.uploadCheckBox.Size = new Size(130, 17);
        this.uploadCheckBox.TabIndex = 0;
        this.uploadCheckBox.Text = "Upload to SharePoint";
        this.uploadCheckBox.UseVisualStyleBackColor = true;
        this.uploadCheckBox.CheckedChanged += new EventHandler(this.uploadCheckBox_CheckedChanged);
        this.serverGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.serverGroupBox.Controls.Add(this.serverLabel);
        this.serverGroupBox.Controls.Add(this.serverTextBox);
        this.serverGroupBox.Controls.Add(this.folderLabel);
        this.serverGroupBox.Controls.Add(this.folderTextBox);
        this.serverGroupBox.Controls.Add(this.userNameLabel);
        this.serverGroupBox.Controls.Add(this.userNameTextBox);
        this.serverGroupBox.Controls.Add(this.passwordLabel);
        this.serverGroupBox.Controls.Add(this.passwordTextBox);
        this.serverGroupBox.Controls.Add(this.httpsCheckBox);
        this.serverGroupBox.Location = new Point(3, 26);
        this.serverGroupBox.Name = "serverGroupBox";
        this.serverGroupBox.Size = new Size(524, 148);
        this.serverGroupBox.TabIndex = 1;
        this.serverGroupBox.TabStop = false;
        this.serverGroupBox.Text = "SharePoint server";
        this.serverLabel.AutoSize = true;
        this.serverLabel.Location = new Point(9, 22);
        this.serverLabel.Name = "serverLabel";
        this.serverLabel.Size = new Size(41, 13);
        this.serverLabel.TabIndex = 0;
        this.serverLabel.Text = "Server:";
        this.serverTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.serverTextBox.Location = new Point(99, 19);
        this.serverTextBox.MaxLength = 499;
        this.serverTextBox.Name = "serverTextBox";
        this.serverTextBox.Size = new Size(412, 20);
        this.serverTextBox.TabIndex = 1;
        this.serverTextBox.TextChanged += new EventHandler(this.serverTextBox_TextChanged);
        this.folderLabel.AutoSize = true;
        this.folderLabel.Location = new Point(9, 48);
        this.folderLabel.Name = "folderLabel";
        this.folderLabel.Size = new Size(39, 13);
        this.folderLabel.TabIndex = 2;
        this.folderLabel.Text = "Folder:";
        this.folderTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.folderTextBox.Location = new Point(99, 45);
        this.folderTextBox.MaxLength = 499;
        this.folderTextBox.Name = "folderTextBox";
        this.folderTextBox.Size = new Size(412, 20);
        this.folderTextBox.TabIndex = 3;
        this.folderTextBox.TextChanged += new EventHandler(this.folderTextBox_TextChanged);
        this.userNameLabel.AutoSize = true;
        this.userNameLabel.Location = new Point(9, 74);
        this.userNameLabel.Name = "userNameLabel";
        this.userNameLabel.Size = new Size(61, 13);
        this.userNameLabel.TabIndex = 4;
        this.userNameLabel.Text = "User name:";
        this.userNameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.userNameTextBox.Location = new Point(99, 71);
        this.userNameTextBox.MaxLength = 499;
        this.userNameTextBox.Name = "userNameTextBox";
        this.userNameTextBox.Size = new Size(412, 20);
        this.userNameTextBox.TabIndex = 5;
        this.userNameTextBox.TextChanged += new EventHandler(this.userNameTextBox_TextChanged);
        this.passwordLabel.AutoSize = true;
        this.passwordLabel.Location = new Point(9, 100);
        this.passwordLabel.Name = "passwordLabel";
        this.passwordLabel.Size = new Size(56, 13);
        this.passwordLabel.TabIndex = 6;
        this.passwordLabel.Text = "Password:";
        this.passwordTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.passwordTextBox.Location = new Point(99, 97);
        this.passwordTextBox.MaxLength = 499;
        this.passwordTextBox.Name = "passwordTextBox";
        this.passwordTextBox.PasswordChar = '*';
        this.passwordTextBox.Size = new Size(412, 20);
        this.passwordTextBox.TabIndex = 7;
        this.passwordTextBox.TextChanged += new EventHandler(this.passwordTextBox_TextChanged);
        this.httpsCheckBox.AutoSize = true;
        this.httpsCheckBox.Location = new Point(99, 123);
        this.httpsCheckBox.Name = "httpsCheckBox";
        this.httpsCheckBox.Size = new Size(80, 17);
        this.httpsCheckBox.TabIndex = 8;
        this.httpsCheckBox.Text = "Use HTTPS";
        this.httpsCheckBox.UseVisualStyleBackColor = true;
        this.httpsCheckBox.CheckedChanged += new EventHandler(this.httpsCheckBox_CheckedChanged);
        this.optionsGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.optionsGroupBox.Controls.Add(this.silentCheckBox);
        this.optionsGroupBox.Controls.Add(this.deleteFilesCheckBox);
        this.optionsGroupBox.Location = new Point(3, 178);
        this.optionsGroupBox.Name = "optionsGroupBox";
        this.optionsGroupBox.Size = new Size(524, 45);
        this.optionsGroupBox.TabIndex = 2;
        this.optionsGroupBox.TabStop = false;
        this.optionsGroupBox.Text = "Upload options";
        this.silentCheckBox.AutoSize = true;
        this.silentCheckBox.Location = new Point(12, 19);
        this.silentCheckBox.Name = "silentCheckBox";
        this.silentCheckBox.Size = new Size(100, 17);
        this.silentCheckBox.TabIndex = 0;
        this.silentCheckBox.Text = "Upload silently";
        this.silentCheckBox.UseVisualStyleBackColor = true;
        this.silentCheckBox.CheckedChanged += new EventHandler(this.silentCheckBox_CheckedChanged);
        this.deleteFilesCheckBox.AutoSize = true;
        this.deleteFilesCheckBox.Location = new Point(234, 19);
        this.deleteFilesCheckBox.Name = "deleteFilesCheckBox";
        this.deleteFilesCheckBox.Size = new Size(150, 17);
        this.deleteFilesCheckBox.TabIndex = 1;
        this.deleteFilesCheckBox.Text = "Delete files after upload";
        this.deleteFilesCheckBox.UseVisualStyleBackColor = true;
        this.deleteFilesCheckBox.CheckedChanged += new EventHandler(this.deleteFilesCheckBox_CheckedChanged);
        this.loggingGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.loggingGroupBox.Controls.Add(this.logFileLabel);
        this.loggingGroupBox.Controls.Add(this.logFileTextBox);
        this.loggingGroupBox.Location = new Point(3, 227);
        this.loggingGroupBox.Name = "loggingGroupBox";
        this.loggingGroupBox.Size = new Size(524, 48);
        this.loggingGroupBox.TabIndex = 3;
        this.loggingGroupBox.TabStop = false;
        this.loggingGroupBox.Text = "Logging";
        this.logFileLabel.AutoSize = true;
        this.logFileLabel.Location = new Point(9, 22);
        this.logFileLabel.Name = "logFileLabel";
        this.logFileLabel.Size = new Size(44, 13);
        this.logFileLabel.TabIndex = 0;
        this.logFileLabel.Text = "Log file:";
        this.logFileTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.logFileTextBox.Location = new Point(99, 19);
        this.logFileTextBox.MaxLength = 259;
        this.logFileTextBox.Name = "logFileTextBox";
        this.logFileTextBox.Size = new Size(412, 20);
        this.logFileTextBox.TabIndex = 1;
        this.logFileTextBox.TextChanged += new EventHandler(this.logFileTextBox_TextChanged);
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.loggingGroupBox);
        this.Controls.Add(this.optionsGroupBox);
        this.Controls.Add(this.serverGroupBox);
        this.Controls.Add(this.uploadCheckBox);
        this.Name = "SecurityPage";
        this.Size = new Size(530, 414);
        this.serverGroupBox.ResumeLayout(false);
        this.serverGroupBox.PerformLayout();
        this.optionsGroupBox.ResumeLayout(false);
        this.optionsGroupBox.PerformLayout();
        this.loggingGroupBox.ResumeLayout(false);
        this.loggingGroupBox.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    /// <summary>
    /// These designer-created controls are read and written by the load, compare and apply methods.
    /// The three group boxes are enabled or disabled as a set by UpdateControlStates.
    /// </summary>
    private System.Windows.Forms.CheckBox uploadCheckBox;

    private System.Windows.Forms.GroupBox serverGroupBox;

    private System.Windows.Forms.Label serverLabel;

    private System.Windows.Forms.TextBox serverTextBox;

    private System.Windows.Forms.Label folderLabel;

    private System.Windows.Forms.TextBox folderTextBox;

    private System.Windows.Forms.Label userNameLabel;

    private System.Windows.Forms.TextBox userNameTextBox;

    private System.Windows.Forms.Label passwordLabel;

    private System.Windows.Forms.TextBox passwordTextBox;

    private System.Windows.Forms.CheckBox httpsCheckBox;

    private System.Windows.Forms.GroupBox optionsGroupBox;

    private System.Windows.Forms.CheckBox silentCheckBox;

    private System.Windows.Forms.CheckBox deleteFilesCheckBox;

    private System.Windows.Forms.GroupBox loggingGroupBox;

    private System.Windows.Forms.Label logFileLabel;

    private System.Windows.Forms.TextBox logFileTextBox;
}
