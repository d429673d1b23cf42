/*
 * Shows a page listing agent printers, which are printer names that print through another printer,
 * and lets the user add, rename, delete, copy settings for or save settings of one.
 * ReadAgentPrinters fills the list from the native API, and UpdateControlStates enables each
 * button from the selection and the name box. Every button handler calls one native function and
 * passes its result to ShowResult, which reports a nonzero code and always re-reads the list.
 * Changes reach the native API at once, so the IConfigurable members report no pending changes.
 * LoadProfile must run before Add or Rename, because those read the stored profile.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class ShortcutsPage : UserControl, IConfigurable
{
    /// <summary>
    /// Raised after the list selection or the name text changes; handlers are joined to it through
    /// AddChanged.
    /// </summary>
    private EventHandler changed;

    private EventHandler applied;

    private EventHandler<ItemChangedArgs> itemChanged;

    private EventHandler propertiesRequested;

    /// <summary>
    /// Set only by LoadProfile; Add and Rename read its driver and printer names.
    /// </summary>
    private PrinterNativeApi.PrinterProfile profile;

    private IContainer components = null;

    public ShortcutsPage()
    {
        this.InitializeComponent();
    }

    private void UpdateControlStates()
    {
        // Rules: Add needs only a non-empty name, Rename needs a name and a selection, and the
        // other three need a selection. For example, with a row selected and an empty name, Add
        // and Rename are disabled while Delete, Copy and Save are enabled.
        bool selected = this.agentPrintersListBox.SelectedItems.Count > 0;
        bool named = this.nameTextBox.Text != string.Empty;
        this.addButton.Enabled = named;
        this.renameButton.Enabled = selected && named;
        this.deleteButton.Enabled = selected;
        this.copySettingsButton.Enabled = selected;
        this.saveSettingsButton.Enabled = selected;
    }

    private void ReadAgentPrinters()
    {
        // Clearing first makes each read replace the list rather than append duplicates.
        this.agentPrintersListBox.Items.Clear();
        // The handle starts at IntPtr.Zero and is passed by ref on every call; the loop adds one
        // name for each true return and stops at the first false. Only the name output is kept.
        IntPtr handle = IntPtr.Zero;
        string name;
        string description;
        string portName;
        int status;
        string paths;
        while (PrinterNativeApi.GetAgentPrinters(ref handle, out name, out description, out portName, out status, out paths))
        {
            this.agentPrintersListBox.Items.Add(name);
        }
        // The list was rebuilt, so the selection-dependent buttons are worked out again.
        this.UpdateControlStates();
    }

    private void ShowResult(int result, string message)
    {
        // Zero means success; any other code is shown with its number. For example, a result of 5
        // appends " (error 5)." to the message.
        if (result != 0)
        {
            MessageBox.Show(message + " (error " + result.ToString() + ").", "Printer Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        // The list is re-read after a failure too, so it always reflects what the native API now
        // reports.
        this.ReadAgentPrinters();
    }

    public void AddChanged(EventHandler handler)
    {
        // Delegate.Combine appends the handler, so adding the same handler twice makes it run
        // twice.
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
    /// Keeps the profile for the Add and Rename handlers, then refills the list.
    /// </summary>
    public void LoadProfile(PrinterNativeApi.PrinterProfile printerProfile, bool storeAsOriginal)
    {
        this.profile = printerProfile;
        this.ReadAgentPrinters();
    }

    /// <summary>
    /// None of the actions are held for later; HasChanges, CanApply, ApplyChanges, ResetToSaved and
    /// GetChangeDescription report nothing pending.
    /// </summary>
    public bool HasChanges()
    {
        return false;
    }

    public bool CanApply()
    {
        return true;
    }

    public void ApplyChanges()
    {
    }

    public void ResetToSaved()
    {
    }

    public string GetChangeDescription()
    {
        return string.Empty;
    }

    private void agentPrintersListBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.UpdateControlStates();
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    private void nameTextBox_TextChanged(object sender, EventArgs e)
    {
        this.UpdateControlStates();
        if (this.changed != null)
        {
            this.changed(this, e);
        }
    }

    private void addButton_Click(object sender, EventArgs e)
    {
        // Creates an agent printer named from the text box on the current profile's driver and
        // printer.
        int result = PrinterNativeApi.dCreateAgentPrinter2W(this.nameTextBox.Text, this.profile.GetDriverName(), this.profile.GetPrinterName(), false);
        this.ShowResult(result, "The agent printer could not be added");
    }

    private void renameButton_Click(object sender, EventArgs e)
    {
        // The selected name is the old name and the text box gives the new one; the cast holds
        // because ReadAgentPrinters adds only strings.
        int result = PrinterNativeApi.dModifyAgentPrinterW((string)this.agentPrintersListBox.SelectedItem, this.nameTextBox.Text, this.profile.GetPrinterName());
        this.ShowResult(result, "The agent printer could not be renamed");
    }

    private void deleteButton_Click(object sender, EventArgs e)
    {
        // Only a Yes answer deletes; otherwise no native call is made and the list is not re-read.
        if (MessageBox.Show("Delete the agent printer \"" + this.agentPrintersListBox.SelectedItem + "\"?", "Printer Manager", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            int result = PrinterNativeApi.dDeleteAgentPrinterW((string)this.agentPrintersListBox.SelectedItem);
            this.ShowResult(result, "The agent printer could not be deleted");
        }
    }

    private void copySettingsButton_Click(object sender, EventArgs e)
    {
        int result = PrinterNativeApi.dCopyAgentPrinterSettingsForAllW((string)this.agentPrintersListBox.SelectedItem);
        this.ShowResult(result, "The settings could not be copied to all users");
    }

    private void saveSettingsButton_Click(object sender, EventArgs e)
    {
        int result = PrinterNativeApi.dSaveAgentPrinterSettingsW((string)this.agentPrintersListBox.SelectedItem);
        this.ShowResult(result, "The settings could not be saved");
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
    /// Builds the layout and wires the list, text box and button events. All five buttons start
    /// disabled until UpdateControlStates runs.
    /// </summary>
    private void InitializeComponent()
    {
        this.agentPrintersGroupBox = new System.Windows.Forms.GroupBox();
        this.agentPrintersLabel = new System.Windows.Forms.Label();
        this.agentPrintersListBox = new System.Windows.Forms.ListBox();
        this.nameLabel = new System.Windows.Forms.Label();
        this.nameTextBox = new System.Windows.Forms.TextBox();
        this.addButton = new System.Windows.Forms.Button();
        this.renameButton = new System.Windows.Forms.Button();
        this.deleteButton = new System.Windows.Forms.Button();
        this.copySettingsButton = new System.Windows.Forms.Button();
        this.saveSettingsButton = new System.Windows.Forms.Button();
        this.agentPrintersGroupBox.SuspendLayout();
        this.SuspendLayout();
        this.agentPrintersGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.agentPrintersGroupBox.Controls.Add(this.agentPrintersLabel);
        this.agentPrintersGroupBox.Controls.Add(this.agentPrintersListBox);
        this.agentPrintersGroupBox.Controls.Add(this.nameLabel);
        this.agentPrintersGroupBox.Controls.Add(this.nameTextBox);
        this.agentPrintersGroupBox.Controls.Add(this.addButton);
        this.agentPrintersGroupBox.Controls.Add(this.renameButton);
        this.agentPrintersGroupBox.Controls.Add(this.deleteButton);
        this.agentPrintersGroupBox.Controls.Add(this.copySettingsButton);
        this.agentPrintersGroupBox.Controls.Add(this.saveSettingsButton);
        this.agentPrintersGroupBox.Location = new Point(3, 3);
        this.agentPrintersGroupBox.Name = "agentPrintersGroupBox";
        this.agentPrintersGroupBox.Size = new Size(524, 408);
        this.agentPrintersGroupBox.TabIndex = 0;
        this.agentPrintersGroupBox.TabStop = false;
        this.agentPrintersGroupBox.Text = "Agent printers";
        this.agentPrintersLabel.AutoSize = true;
        this.agentPrintersLabel.Location = new Point(17, 22);
        this.agentPrintersLabel.Name = "agentPrintersLabel";
        this.agentPrintersLabel.Size = new Size(260, 13);
        this.agentPrintersLabel.TabIndex = 0;
        this.agentPrintersLabel.Text = "Printer names that print through another printer:";
        this.agentPrintersListBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.agentPrintersListBox.FormattingEnabled = true;
        this.agentPrintersListBox.Location = new Point(20, 41);
        this.agentPrintersListBox.Name = "agentPrintersListBox";
        this.agentPrintersListBox.Size = new Size(336, 290);
        this.agentPrintersListBox.TabIndex = 1;
        this.agentPrintersListBox.SelectedIndexChanged += new EventHandler(this.agentPrintersListBox_SelectedIndexChanged);
        this.nameLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.nameLabel.AutoSize = true;
        this.nameLabel.Location = new Point(17, 348);
        this.nameLabel.Name = "nameLabel";
        this.nameLabel.Size = new Size(38, 13);
        this.nameLabel.TabIndex = 2;
        this.nameLabel.Text = "Name:";
        this.nameTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.nameTextBox.Location = new Point(20, 366);
        this.nameTextBox.Name = "nameTextBox";
        this.nameTextBox.Size = new Size(336, 20);
        this.nameTextBox.TabIndex = 3;
        this.nameTextBox.TextChanged += new EventHandler(this.nameTextBox_TextChanged);
        this.addButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.addButton.Enabled = false;
        this.addButton.Location = new Point(370, 41);
        this.addButton.Name = "addButton";
        this.addButton.Size = new Size(140, 23);
        this.addButton.TabIndex = 4;
        this.addButton.Text = "Add";
        this.addButton.UseVisualStyleBackColor = true;
        this.addButton.Click += new EventHandler(this.addButton_Click);
        this.renameButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.renameButton.Enabled = false;
        this.renameButton.Location = new Point(370, 70);
        this.renameButton.Name = "renameButton";
        this.renameButton.Size = new Size(140, 23);
        this.renameButton.TabIndex = 5;
        this.renameButton.Text = "Rename";
        this.renameButton.UseVisualStyleBackColor = true;
        this.renameButton.Click += new EventHandler(this.renameButton_Click);
        this.deleteButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.deleteButton.Enabled = false;
        this.deleteButton.Location = new Point(370, 99);
        this.deleteButton.Name = "deleteButton";
        this.deleteButton.Size = new Size(140, 23);
        this.deleteButton.TabIndex = 6;
        this.deleteButton.Text = "Delete";
        this.deleteButton.UseVisualStyleBackColor = true;
        this.deleteButton.Click += new EventHandler(this.deleteButton_Click);
        this.copySettingsButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.copySettingsButton.Enabled = false;
        this.copySettingsButton.Location = new Point(370, 140);
        this.copySettingsButton.Name = "copySettingsButton";
        this.copySettingsButton.Size = new Size(140, 23);
        this.copySettingsButton.TabIndex = 7;
        this.copySettingsButton.Text = "Copy settings to all users";
        this.copySettingsButton.UseVisualStyleBackColor = true;
        this.copySettingsButton.Click += new EventHandler(this.copySettingsButton_Click);
        this.saveSettingsButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.saveSettingsButton.Enabled = false;
        this.saveSettingsButton.Location = new Point(370, 169);
        this.saveSettingsButton.Name = "saveSettingsButton";
        this.saveSettingsButton.Size = new Size(140, 23);
        this.saveSettingsButton.TabIndex = 8;
        this.saveSettingsButton.Text = "Save settings";
        this.saveSettingsButton.UseVisualStyleBackColor = true;
        this.saveSettingsButton.Click += new EventHandler(this.saveSettingsButton_Click);
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.agentPrintersGroupBox);
        this.Name = "ShortcutsPage";
        this.Size = new Size(530, 414);
        this.agentPrintersGroupBox.ResumeLayout(false);
        this.agentPrintersGroupBox.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private System.Windows.Forms.GroupBox agentPrintersGroupBox;

    private System.Windows.Forms.Label agentPrintersLabel;

    private System.Windows.Forms.ListBox agentPrintersListBox;

    private System.Windows.Forms.Label nameLabel;

    private System.Windows.Forms.TextBox nameTextBox;

    private System.Windows.Forms.Button addButton;

    private System.Windows.Forms.Button renameButton;

    private System.Windows.Forms.Button deleteButton;

    private System.Windows.Forms.Button copySettingsButton;

    private System.Windows.Forms.Button saveSettingsButton;
}
