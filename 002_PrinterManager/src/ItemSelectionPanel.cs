using System;
using System.Windows.Forms;

public sealed class ItemSelectionPanel : UserControl, IConfigurable
{
    private System.EventHandler committed;

    private System.EventHandler changed;

    private System.EventHandler<ItemChangedArgs> item_changed;

    private System.EventHandler cancelled;

    private bool initial_enabled;

    private PrinterNativeApi.PrinterProfile profile;

    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.CheckBox enable_checkbox;

    private System.Windows.Forms.GroupBox path_groupbox;

    private System.Windows.Forms.Label labelPrintFields;

    private System.Windows.Forms.ListBox printer_lists;

    private System.Windows.Forms.Button button3;

    private System.Windows.Forms.Button button4;

    private System.Windows.Forms.Button button1;

    private string initial_selection = string.Empty;

    public ItemSelectionPanel()
    {
        InitializeComponent();
    }

    public void AddApplied(System.EventHandler value)
    {
        System.EventHandler required = committed;
        System.EventHandler located;
        do
        {
            located = required;
            System.EventHandler source = (System.EventHandler)System.Delegate.Combine(located, value);
            required = System.Threading.Interlocked.CompareExchange(ref committed, source, located);
        }
        while ((object)required != located);
    }

    public void RemoveCommitted(System.EventHandler value)
    {
        System.EventHandler required = committed;
        System.EventHandler located;
        do
        {
            located = required;
            System.EventHandler source = (System.EventHandler)System.Delegate.Remove(located, value);
            required = System.Threading.Interlocked.CompareExchange(ref committed, source, located);
        }
        while ((object)required != located);
    }

    public void AddChanged(System.EventHandler value)
    {
        System.EventHandler required = changed;
        System.EventHandler located;
        do
        {
            located = required;
            System.EventHandler source = (System.EventHandler)System.Delegate.Combine(located, value);
            required = System.Threading.Interlocked.CompareExchange(ref changed, source, located);
        }
        while ((object)required != located);
    }

    public void RemoveChanged(System.EventHandler value)
    {
        System.EventHandler required = changed;
        System.EventHandler located;
        do
        {
            located = required;
            System.EventHandler source = (System.EventHandler)System.Delegate.Remove(located, value);
            required = System.Threading.Interlocked.CompareExchange(ref changed, source, located);
        }
        while ((object)required != located);
    }

    public void AddItemChanged(System.EventHandler<ItemChangedArgs> value)
    {
        System.EventHandler<ItemChangedArgs> eventHandler = item_changed;
        System.EventHandler<ItemChangedArgs> eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            System.EventHandler<ItemChangedArgs> value2 = (System.EventHandler<ItemChangedArgs>)System.Delegate.Combine(eventHandler2, value);
            eventHandler = System.Threading.Interlocked.CompareExchange(ref item_changed, value2, eventHandler2);
        }
        while ((object)eventHandler != eventHandler2);
    }

    public void RemoveItemChanged(System.EventHandler<ItemChangedArgs> value)
    {
        System.EventHandler<ItemChangedArgs> eventHandler = item_changed;
        System.EventHandler<ItemChangedArgs> eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            System.EventHandler<ItemChangedArgs> value2 = (System.EventHandler<ItemChangedArgs>)System.Delegate.Remove(eventHandler2, value);
            eventHandler = System.Threading.Interlocked.CompareExchange(ref item_changed, value2, eventHandler2);
        }
        while ((object)eventHandler != eventHandler2);
    }

    public void AddPropertiesRequested(System.EventHandler value)
    {
        System.EventHandler eventHandler = cancelled;
        System.EventHandler eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            System.EventHandler value2 = (System.EventHandler)System.Delegate.Combine(eventHandler2, value);
            eventHandler = System.Threading.Interlocked.CompareExchange(ref cancelled, value2, eventHandler2);
        }
        while ((object)eventHandler != eventHandler2);
    }

    public void RemoveCancelled(System.EventHandler value)
    {
        System.EventHandler eventHandler = cancelled;
        System.EventHandler eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            System.EventHandler value2 = (System.EventHandler)System.Delegate.Remove(eventHandler2, value);
            eventHandler = System.Threading.Interlocked.CompareExchange(ref cancelled, value2, eventHandler2);
        }
        while ((object)eventHandler != eventHandler2);
    }

    private void UpdateControls()
    {
        bool enabled = PrinterNativeApi.FtpProgramFileExists(profile.GetDevModeHandle());
        enable_checkbox.Enabled = enabled;
        if (enabled)
        {
            enabled = enable_checkbox.Checked;
        }
        path_groupbox.Enabled = enabled;
        if (printer_lists.SelectedItems.Count > 0)
        {
            button4.Enabled = true;
            button3.Enabled = true;
            return;
        }
        button4.Enabled = false;
        button3.Enabled = false;
    }

    public void ResetToSaved()
    {
        enable_checkbox.Checked = initial_enabled;
        if (initial_selection != string.Empty)
        {
            printer_lists.SelectedItem = initial_selection;
        }
        UpdateControls();
    }

    public string GetChangeDescription()
    {
        if (!HasChanges() || !PrinterNativeApi.FtpProgramFileExists(profile.GetDevModeHandle()))
        {
            return string.Empty;
        }
        string summary = StringDecoder.DecodeString(-709449828);
        if (initial_enabled != enable_checkbox.Checked)
        {
            summary = string.Concat(summary, StringDecoder.DecodeString(-709449741), PrinterNativeApi.BoolToText(enable_checkbox.Checked), StringDecoder.DecodeString(-709432322));
        }
        if (enable_checkbox.Checked && (string)printer_lists.SelectedItem != initial_selection)
        {
            summary = string.Concat(summary, StringDecoder.DecodeString(-709449748), (string)printer_lists.SelectedItem, StringDecoder.DecodeString(-709432322));
        }
        return summary;
    }

    public bool HasChanges()
    {
        if (!PrinterNativeApi.FtpProgramFileExists(profile.GetDevModeHandle()))
        {
            return false;
        }
        if (initial_enabled != enable_checkbox.Checked)
        {
            return true;
        }
        if (enable_checkbox.Checked)
        {
            if (printer_lists.SelectedItems.Count > 0)
            {
                return (string)printer_lists.SelectedItem != initial_selection;
            }
            return initial_selection != string.Empty;
        }
        return false;
    }

    public void ApplyChanges()
    {
        if (!PrinterNativeApi.FtpProgramFileExists(profile.GetDevModeHandle()))
        {
            return;
        }
        PrinterNativeApi.SetFTPEnabled(profile.GetDevModeHandle(), enable_checkbox.Checked);
        if (enable_checkbox.Checked)
        {
            if (printer_lists.SelectedItems.Count > 0)
            {
                int connection = PrinterNativeApi.GetFTPConnectionByName(profile.GetDevModeHandle(), (string)printer_lists.SelectedItem);
                PrinterNativeApi.SetSelectedFTPConnection(profile.GetDevModeHandle(), connection);
                return;
            }
            PrinterNativeApi.SetFTPEnabled(profile.GetDevModeHandle(), false);
        }
    }

    public void LoadProfile(PrinterNativeApi.PrinterProfile printerProfile, bool captureState)
    {
        profile = printerProfile;
        if (!PrinterNativeApi.FtpProgramFileExists(profile.GetDevModeHandle()))
        {
            UpdateControls();
            return;
        }
        enable_checkbox.Checked = PrinterNativeApi.IsFTPEnabled(profile.GetDevModeHandle());
        if (captureState)
        {
            initial_enabled = enable_checkbox.Checked;
        }
        printer_lists.Items.Clear();
        int count = PrinterNativeApi.GetFTPConnectionCount(profile.GetDevModeHandle());
        for (int index = 0; index < count; index++)
        {
            int connection = PrinterNativeApi.GetFTPConnectionByIndex(profile.GetDevModeHandle(), index);
            printer_lists.Items.Add(PrinterNativeApi.GetFtpConnectionNameText(profile.GetDevModeHandle(), connection));
        }
        if (printer_lists.Items.Count > 0)
        {
            int selected = PrinterNativeApi.GetSelectedFTPConnection(profile.GetDevModeHandle());
            printer_lists.SelectedItem = PrinterNativeApi.GetFtpConnectionNameText(profile.GetDevModeHandle(), selected);
            if (captureState)
            {
                initial_selection = (string)printer_lists.SelectedItem;
            }
        }
        UpdateControls();
    }

    public bool CanApply()
    {
        if (!PrinterNativeApi.FtpProgramFileExists(profile.GetDevModeHandle()))
        {
            return true;
        }
        if (enable_checkbox.Checked)
        {
            if (printer_lists.Items.Count == 0)
            {
                MessageBox.Show(StringDecoder.DecodeString(-709449787), StringDecoder.DecodeString(-709432023), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                printer_lists.Focus();
                return false;
            }
            if (printer_lists.SelectedItems.Count == 0)
            {
                MessageBox.Show(StringDecoder.DecodeString(-709450652), StringDecoder.DecodeString(-709432023), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                printer_lists.Focus();
                return false;
            }
        }
        return true;
    }

    private void on_load(object sender, System.EventArgs e)
    {
    }

    private void printer_lists_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        UpdateControls();
        if (changed != null)
        {
            changed.Invoke(this, e);
        }
    }

    private void on_update(object sender, System.EventArgs e)
    {
        UpdateControls();
        if (changed != null)
        {
            changed.Invoke(this, e);
        }
    }

    private void on_inserted(object sender, System.EventArgs e)
    {
    }

    private void on_create(object sender, System.EventArgs e)
    {
        SettingsForm2 model = new SettingsForm2(profile);
        if (model.ShowDialog() == DialogResult.OK)
        {
            bool checked3 = enable_checkbox.Checked;
            LoadProfile(profile, true);
            enable_checkbox.Checked = checked3;
            if (changed != null)
            {
                changed.Invoke(this, e);
            }
        }
    }

    private void edit_on_click(object sender, System.EventArgs e)
    {
        if (printer_lists.SelectedItems.Count > 0)
        {
            var model = new SettingsForm2(profile, (string)printer_lists.SelectedItem);
            if (model.ShowDialog() == DialogResult.OK)
            {
                var marked = enable_checkbox.Checked;
                LoadProfile(profile, true);
                enable_checkbox.Checked = marked;
                if (changed != null)
                {
                    changed.Invoke(this, e);
                }
            }
        }
    }

    private void del_on_click(object sender, System.EventArgs e)
    {
        if (printer_lists.SelectedItems.Count > 0 && MessageBox.Show(StringDecoder.DecodeString(-709450598), StringDecoder.DecodeString(-709432023), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            PrinterNativeApi.DeleteFTPConnection(profile.GetDevModeHandle(), PrinterNativeApi.GetFTPConnectionByName(profile.GetDevModeHandle(), (string)printer_lists.SelectedItem));
            bool check = enable_checkbox.Checked;
            LoadProfile(profile, true);
            enable_checkbox.Checked = check;
            if (changed != null)
            {
                changed.Invoke(this, e);
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        enable_checkbox = new System.Windows.Forms.CheckBox();
        path_groupbox = new System.Windows.Forms.GroupBox();
        button3 = new System.Windows.Forms.Button();
        button4 = new System.Windows.Forms.Button();
        button1 = new System.Windows.Forms.Button();
        printer_lists = new System.Windows.Forms.ListBox();
        labelPrintFields = new System.Windows.Forms.Label();
        path_groupbox.SuspendLayout();
        SuspendLayout();
        enable_checkbox.AutoSize = true;
        enable_checkbox.Location = new System.Drawing.Point(3, 10);
        enable_checkbox.Name = StringDecoder.DecodeString(-709450458);
        enable_checkbox.Size = new System.Drawing.Size(95, 17);
        enable_checkbox.TabIndex = 0;
        enable_checkbox.Text = StringDecoder.DecodeString(-709450477);
        enable_checkbox.UseVisualStyleBackColor = true;
        enable_checkbox.CheckedChanged += on_update;
        path_groupbox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom;
        path_groupbox.Controls.Add(button3);
        path_groupbox.Controls.Add(button4);
        path_groupbox.Controls.Add(button1);
        path_groupbox.Controls.Add(printer_lists);
        path_groupbox.Controls.Add(labelPrintFields);
        path_groupbox.Location = new System.Drawing.Point(3, 40);
        path_groupbox.Name = StringDecoder.DecodeString(-709431538);
        path_groupbox.Size = new System.Drawing.Size(524, 371);
        path_groupbox.TabIndex = 1;
        path_groupbox.TabStop = false;
        path_groupbox.Text = StringDecoder.DecodeString(-709450481);
        path_groupbox.Enter += on_inserted;
        button3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        button3.Location = new System.Drawing.Point(385, 102);
        button3.Name = StringDecoder.DecodeString(-709427314);
        button3.Size = new System.Drawing.Size(120, 23);
        button3.TabIndex = 4;
        button3.Text = StringDecoder.DecodeString(-709427202);
        button3.UseVisualStyleBackColor = true;
        button3.Click += del_on_click;
        button4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        button4.Location = new System.Drawing.Point(385, 73);
        button4.Name = StringDecoder.DecodeString(-709427219);
        button4.Size = new System.Drawing.Size(120, 23);
        button4.TabIndex = 3;
        button4.Text = StringDecoder.DecodeString(-709427245);
        button4.UseVisualStyleBackColor = true;
        button4.Click += edit_on_click;
        button1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        button1.Location = new System.Drawing.Point(385, 44);
        button1.Name = StringDecoder.DecodeString(-709450399);
        button1.Size = new System.Drawing.Size(120, 23);
        button1.TabIndex = 2;
        button1.Text = StringDecoder.DecodeString(-709450412);
        button1.UseVisualStyleBackColor = true;
        button1.Click += on_create;
        printer_lists.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom;
        printer_lists.FormattingEnabled = true;
        printer_lists.Location = new System.Drawing.Point(20, 44);
        printer_lists.Name = StringDecoder.DecodeString(-709450429);
        printer_lists.Size = new System.Drawing.Size(346, 303);
        printer_lists.TabIndex = 1;
        printer_lists.SelectedIndexChanged += printer_lists_SelectedIndexChanged;
        labelPrintFields.AutoSize = true;
        labelPrintFields.Location = new System.Drawing.Point(17, 28);
        labelPrintFields.Name = StringDecoder.DecodeString(-709432759);
        labelPrintFields.Size = new System.Drawing.Size(234, 13);
        labelPrintFields.TabIndex = 0;
        labelPrintFields.Text = StringDecoder.DecodeString(-709450305);
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.Controls.Add(path_groupbox);
        base.Controls.Add(enable_checkbox);
        base.Name = StringDecoder.DecodeString(-709450252);
        base.Size = new System.Drawing.Size(530, 414);
        base.Load += on_load;
        path_groupbox.ResumeLayout(false);
        path_groupbox.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
