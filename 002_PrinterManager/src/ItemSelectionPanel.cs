/*
 * A user control that lets the user switch a per-profile upload option on or off and pick one
 * named connection from a list, reading and writing everything through PrinterNativeApi with the
 * profile's devmode handle. LoadProfile must run first because every other member reads profile;
 * it fills the checkbox and list and, when asked, records the starting state. HasChanges,
 * GetChangeDescription and ResetToSaved compare against or restore that record, and CanApply
 * followed by ApplyChanges writes the choice back. When FtpProgramFileExists is false the checkbox
 * is disabled, HasChanges is false and ApplyChanges writes nothing.
 */
using System;
using System.Windows.Forms;

public sealed class ItemSelectionPanel : UserControl, IConfigurable
{
    private System.EventHandler applied;

    /// <summary>
    /// Raised after a list selection change, a checkbox toggle, or a successful add, edit or delete
    /// that reloads the list.
    /// </summary>
    private System.EventHandler changed;

    private System.EventHandler<ItemChangedArgs> item_changed;

    private System.EventHandler properties_requested;

    /// <summary>
    /// Checkbox state recorded by LoadProfile when captureState is true; the baseline for
    /// HasChanges and ResetToSaved.
    /// </summary>
    private bool initial_enabled;

    private PrinterNativeApi.PrinterProfile profile;

    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.CheckBox enable_checkbox;

    private System.Windows.Forms.GroupBox connections_groupbox;

    private System.Windows.Forms.Label connection_label;

    private System.Windows.Forms.ListBox connections_list;

    private System.Windows.Forms.Button delete_button;

    private System.Windows.Forms.Button edit_button;

    private System.Windows.Forms.Button add_button;

    /// <summary>
    /// Selected connection name recorded with initial_enabled; an empty string means no selection
    /// was recorded.
    /// </summary>
    private string initial_selection = string.Empty;

    public ItemSelectionPanel()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Adds a handler without a lock: CompareExchange stores the combined delegate only if the
    /// field still holds the value read, otherwise the loop retries with the newer value. Every Add
    /// and Remove method below uses the same loop.
    /// </summary>
    public void AddApplied(System.EventHandler value)
    {
        System.EventHandler current = applied;
        System.EventHandler original;
        do
        {
            original = current;
            System.EventHandler updated = (System.EventHandler)System.Delegate.Combine(original, value);
            current = System.Threading.Interlocked.CompareExchange(ref applied, updated, original);
        }
        while ((object)current != original);
    }

    /// <summary>
    /// Delegate.Remove returns the list unchanged when value is not in it, so removing an unknown
    /// handler still exits the loop after one pass.
    /// </summary>
    public void RemoveApplied(System.EventHandler value)
    {
        System.EventHandler current = applied;
        System.EventHandler original;
        do
        {
            original = current;
            System.EventHandler updated = (System.EventHandler)System.Delegate.Remove(original, value);
            current = System.Threading.Interlocked.CompareExchange(ref applied, updated, original);
        }
        while ((object)current != original);
    }

    public void AddChanged(System.EventHandler value)
    {
        System.EventHandler current = changed;
        System.EventHandler original;
        do
        {
            original = current;
            System.EventHandler updated = (System.EventHandler)System.Delegate.Combine(original, value);
            current = System.Threading.Interlocked.CompareExchange(ref changed, updated, original);
        }
        while ((object)current != original);
    }

    public void RemoveChanged(System.EventHandler value)
    {
        System.EventHandler current = changed;
        System.EventHandler original;
        do
        {
            original = current;
            System.EventHandler updated = (System.EventHandler)System.Delegate.Remove(original, value);
            current = System.Threading.Interlocked.CompareExchange(ref changed, updated, original);
        }
        while ((object)current != original);
    }

    public void AddItemChanged(System.EventHandler<ItemChangedArgs> value)
    {
        System.EventHandler<ItemChangedArgs> current = item_changed;
        System.EventHandler<ItemChangedArgs> original;
        do
        {
            original = current;
            System.EventHandler<ItemChangedArgs> updated = (System.EventHandler<ItemChangedArgs>)System.Delegate.Combine(original, value);
            current = System.Threading.Interlocked.CompareExchange(ref item_changed, updated, original);
        }
        while ((object)current != original);
    }

    public void RemoveItemChanged(System.EventHandler<ItemChangedArgs> value)
    {
        System.EventHandler<ItemChangedArgs> current = item_changed;
        System.EventHandler<ItemChangedArgs> original;
        do
        {
            original = current;
            System.EventHandler<ItemChangedArgs> updated = (System.EventHandler<ItemChangedArgs>)System.Delegate.Remove(original, value);
            current = System.Threading.Interlocked.CompareExchange(ref item_changed, updated, original);
        }
        while ((object)current != original);
    }

    public void AddPropertiesRequested(System.EventHandler value)
    {
        System.EventHandler current = properties_requested;
        System.EventHandler original;
        do
        {
            original = current;
            System.EventHandler updated = (System.EventHandler)System.Delegate.Combine(original, value);
            current = System.Threading.Interlocked.CompareExchange(ref properties_requested, updated, original);
        }
        while ((object)current != original);
    }

    public void RemovePropertiesRequested(System.EventHandler value)
    {
        System.EventHandler current = properties_requested;
        System.EventHandler original;
        do
        {
            original = current;
            System.EventHandler updated = (System.EventHandler)System.Delegate.Remove(original, value);
            current = System.Threading.Interlocked.CompareExchange(ref properties_requested, updated, original);
        }
        while ((object)current != original);
    }

    /// <summary>
    /// The checkbox is usable only when the program file exists, and the group box, which contains
    /// the list and all three buttons, is enabled only when the file exists and the box is checked.
    /// Edit and delete are enabled exactly when a list item is selected.
    /// </summary>
    private void UpdateControls()
    {
        bool enabled = PrinterNativeApi.FtpProgramFileExists(profile.GetDevModeHandle());
        enable_checkbox.Enabled = enabled;
        if (enabled)
        {
            enabled = enable_checkbox.Checked;
        }
        connections_groupbox.Enabled = enabled;
        if (connections_list.SelectedItems.Count > 0)
        {
            edit_button.Enabled = true;
            delete_button.Enabled = true;
            return;
        }
        edit_button.Enabled = false;
        delete_button.Enabled = false;
    }

    /// <summary>
    /// An empty saved selection leaves whatever is selected now in place instead of clearing it.
    /// </summary>
    public void ResetToSaved()
    {
        enable_checkbox.Checked = initial_enabled;
        if (initial_selection != string.Empty)
        {
            connections_list.SelectedItem = initial_selection;
        }
        UpdateControls();
    }

    /// <summary>
    /// Builds a summary from a decoded header plus one segment per change. Example: saved
    /// unchecked, now checked with the same selection, gives header plus the checkbox segment only.
    /// </summary>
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
        // If nothing is selected the cast gives null, which differs from the saved name, and
        // Concat inserts nothing for it.
        if (enable_checkbox.Checked && (string)connections_list.SelectedItem != initial_selection)
        {
            summary = string.Concat(summary, StringDecoder.DecodeString(-709449748), (string)connections_list.SelectedItem, StringDecoder.DecodeString(-709432322));
        }
        return summary;
    }

    /// <summary>
    /// Example: saved checked with "A" selected; selecting "B" returns true, clearing the selection
    /// returns true, reselecting "A" returns false. While unchecked, only a toggle counts.
    /// </summary>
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
            if (connections_list.SelectedItems.Count > 0)
            {
                return (string)connections_list.SelectedItem != initial_selection;
            }
            return initial_selection != string.Empty;
        }
        return false;
    }

    /// <summary>
    /// The enabled flag is written first; if it is checked but nothing is selected, it is switched
    /// off again, so it is never left on without a chosen connection. CanApply returns false in
    /// that case, so calling it first keeps this branch from running.
    /// </summary>
    public void ApplyChanges()
    {
        if (!PrinterNativeApi.FtpProgramFileExists(profile.GetDevModeHandle()))
        {
            return;
        }
        PrinterNativeApi.SetFTPEnabled(profile.GetDevModeHandle(), enable_checkbox.Checked);
        if (enable_checkbox.Checked)
        {
            if (connections_list.SelectedItems.Count > 0)
            {
                // The connection is found again by its display name, since the list holds only
                // names.
                int connection = PrinterNativeApi.GetFTPConnectionByName(profile.GetDevModeHandle(), (string)connections_list.SelectedItem);
                PrinterNativeApi.SetSelectedFTPConnection(profile.GetDevModeHandle(), connection);
                return;
            }
            PrinterNativeApi.SetFTPEnabled(profile.GetDevModeHandle(), false);
        }
    }

    /// <summary>
    /// With captureState false the controls are refreshed but the saved baseline is kept. Setting
    /// Checked or the selection here fires on_update or SelectedIndexChanged, so changed can be
    /// raised during loading.
    /// </summary>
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
            initial_selection = string.Empty;
        }
        // The list is rebuilt from index 0 to count minus 1; a count of zero leaves it empty and
        // skips the selection step.
        connections_list.Items.Clear();
        int count = PrinterNativeApi.GetFTPConnectionCount(profile.GetDevModeHandle());
        for (int index = 0; index < count; index++)
        {
            int connection = PrinterNativeApi.GetFTPConnectionByIndex(profile.GetDevModeHandle(), index);
            connections_list.Items.Add(PrinterNativeApi.GetFtpConnectionNameText(profile.GetDevModeHandle(), connection));
        }
        if (connections_list.Items.Count > 0)
        {
            int selected = PrinterNativeApi.GetSelectedFTPConnection(profile.GetDevModeHandle());
            connections_list.SelectedItem = PrinterNativeApi.GetFtpConnectionNameText(profile.GetDevModeHandle(), selected);
            if (captureState)
            {
                // Falls back to an empty string when no item ends up selected.
                initial_selection = (string)connections_list.SelectedItem ?? string.Empty;
            }
        }
        UpdateControls();
    }

    /// <summary>
    /// Returns true when the program file is missing because ApplyChanges then writes nothing. An
    /// empty list is checked before a missing selection, so the user sees one message and the list
    /// gets focus.
    /// </summary>
    public bool CanApply()
    {
        if (!PrinterNativeApi.FtpProgramFileExists(profile.GetDevModeHandle()))
        {
            return true;
        }
        if (enable_checkbox.Checked)
        {
            if (connections_list.Items.Count == 0)
            {
                MessageBox.Show(StringDecoder.DecodeString(-709449787), StringDecoder.DecodeString(-709432023), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                connections_list.Focus();
                return false;
            }
            if (connections_list.SelectedItems.Count == 0)
            {
                MessageBox.Show(StringDecoder.DecodeString(-709450652), StringDecoder.DecodeString(-709432023), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                connections_list.Focus();
                return false;
            }
        }
        return true;
    }

    private void on_load(object sender, System.EventArgs e)
    {
    }

    /// <summary>
    /// Refreshes the button states before raising changed, so listeners see the updated controls.
    /// </summary>
    private void connections_list_SelectedIndexChanged(object sender, System.EventArgs e)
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

    private void on_enter(object sender, System.EventArgs e)
    {
    }

    /// <summary>
    /// The checkbox value is kept across the reload because LoadProfile resets it from the profile,
    /// which still holds the unapplied value. The reload also replaces the saved baseline, so later
    /// comparisons start from the reloaded list.
    /// </summary>
    private void on_create(object sender, System.EventArgs e)
    {
        SettingsForm2 dialog = new SettingsForm2(profile);
        if (dialog.ShowDialog() == DialogResult.OK)
        {
            bool upload_enabled = enable_checkbox.Checked;
            LoadProfile(profile, true);
            enable_checkbox.Checked = upload_enabled;
            if (changed != null)
            {
                changed.Invoke(this, e);
            }
        }
        dialog.Dispose();
    }

    /// <summary>
    /// Does nothing without a selection; otherwise follows on_create, passing the selected name to
    /// the dialog.
    /// </summary>
    private void edit_on_click(object sender, System.EventArgs e)
    {
        if (connections_list.SelectedItems.Count > 0)
        {
            var dialog = new SettingsForm2(profile, (string)connections_list.SelectedItem);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                var upload_enabled = enable_checkbox.Checked;
                LoadProfile(profile, true);
                enable_checkbox.Checked = upload_enabled;
                if (changed != null)
                {
                    changed.Invoke(this, e);
                }
            }
            dialog.Dispose();
        }
    }

    /// <summary>
    /// The connection is deleted from the profile right after the Yes confirmation, not deferred to
    /// ApplyChanges, so ResetToSaved cannot bring it back.
    /// </summary>
    private void del_on_click(object sender, System.EventArgs e)
    {
        if (connections_list.SelectedItems.Count > 0 && MessageBox.Show(StringDecoder.DecodeString(-709450598), StringDecoder.DecodeString(-709432023), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            PrinterNativeApi.DeleteFTPConnection(profile.GetDevModeHandle(), PrinterNativeApi.GetFTPConnectionByName(profile.GetDevModeHandle(), (string)connections_list.SelectedItem));
            bool upload_enabled = enable_checkbox.Checked;
            LoadProfile(profile, true);
            enable_checkbox.Checked = upload_enabled;
            if (changed != null)
            {
                changed.Invoke(this, e);
            }
        }
    }

    /// <summary>
    /// Disposes components only when set; the child controls are released through base.Dispose.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the controls and places the list, label and buttons inside the group box, which is
    /// why disabling the group box in UpdateControls disables them together. Suspending layout
    /// until the end applies all sizes and anchors in one layout pass.
    /// </summary>
    private void InitializeComponent()
    {
        enable_checkbox = new System.Windows.Forms.CheckBox();
        connections_groupbox = new System.Windows.Forms.GroupBox();
        delete_button = new System.Windows.Forms.Button();
        edit_button = new System.Windows.Forms.Button();
        add_button = new System.Windows.Forms.Button();
        connections_list = new System.Windows.Forms.ListBox();
        connection_label = new System.Windows.Forms.Label();
        connections_groupbox.SuspendLayout();
        SuspendLayout();
        enable_checkbox.AutoSize = true;
        enable_checkbox.Location = new System.Drawing.Point(3, 10);
        enable_checkbox.Name = StringDecoder.DecodeString(-709450458);
        enable_checkbox.Size = new System.Drawing.Size(95, 17);
        enable_checkbox.TabIndex = 0;
        enable_checkbox.Text = StringDecoder.DecodeString(-709450477);
        enable_checkbox.UseVisualStyleBackColor = true;
        enable_checkbox.CheckedChanged += on_update;
        connections_groupbox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom;
        connections_groupbox.Controls.Add(delete_button);
        connections_groupbox.Controls.Add(edit_button);
        connections_groupbox.Controls.Add(add_button);
        connections_groupbox.Controls.Add(connections_list);
        connections_groupbox.Controls.Add(connection_label);
        connections_groupbox.Location = new System.Drawing.Point(3, 40);
        connections_groupbox.Name = StringDecoder.DecodeString(-709431538);
        connections_groupbox.Size = new System.Drawing.Size(524, 371);
        connections_groupbox.TabIndex = 1;
        connections_groupbox.TabStop = false;
        connections_groupbox.Text = StringDecoder.DecodeString(-709450481);
        connections_groupbox.Enter += on_enter;
        delete_button.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        delete_button.Location = new System.Drawing.Point(385, 102);
        delete_button.Name = StringDecoder.DecodeString(-709427314);
        delete_button.Size = new System.Drawing.Size(120, 23);
        delete_button.TabIndex = 4;
        delete_button.Text = StringDecoder.DecodeString(-709427202);
        delete_button.UseVisualStyleBackColor = true;
        delete_button.Click += del_on_click;
        edit_button.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        edit_button.Location = new System.Drawing.Point(385, 73);
        edit_button.Name = StringDecoder.DecodeString(-709427219);
        edit_button.Size = new System.Drawing.Size(120, 23);
        edit_button.TabIndex = 3;
        edit_button.Text = StringDecoder.DecodeString(-709427245);
        edit_button.UseVisualStyleBackColor = true;
        edit_button.Click += edit_on_click;
        add_button.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        add_button.Location = new System.Drawing.Point(385, 44);
        add_button.Name = StringDecoder.DecodeString(-709450399);
        add_button.Size = new System.Drawing.Size(120, 23);
        add_button.TabIndex = 2;
        add_button.Text = StringDecoder.DecodeString(-709450412);
        add_button.UseVisualStyleBackColor = true;
        add_button.Click += on_create;
        connections_list.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom;
        connections_list.FormattingEnabled = true;
        connections_list.Location = new System.Drawing.Point(20, 44);
        connections_list.Name = StringDecoder.DecodeString(-709450429);
        connections_list.Size = new System.Drawing.Size(346, 303);
        connections_list.TabIndex = 1;
        connections_list.SelectedIndexChanged += connections_list_SelectedIndexChanged;
        connection_label.AutoSize = true;
        connection_label.Location = new System.Drawing.Point(17, 28);
        connection_label.Name = StringDecoder.DecodeString(-709432759);
        connection_label.Size = new System.Drawing.Size(234, 13);
        connection_label.TabIndex = 0;
        connection_label.Text = StringDecoder.DecodeString(-709450305);
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.Controls.Add(connections_groupbox);
        base.Controls.Add(enable_checkbox);
        base.Name = StringDecoder.DecodeString(-709450252);
        base.Size = new System.Drawing.Size(530, 414);
        base.Load += on_load;
        connections_groupbox.ResumeLayout(false);
        connections_groupbox.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
