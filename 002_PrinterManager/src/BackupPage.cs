/*
 * Shows a read-only summary of a printer's current settings as setting/value rows in a details
 * list view. LoadProfile reads each value from the profile's device-mode handle through
 * PrinterNativeApi, turns codes and flags into text, and rebuilds the list on every call. The Add
 * methods let a host subscribe handlers by combining them into the page's delegate fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class BackupPage : UserControl, IConfigurable
{
    private EventHandler changed;

    private EventHandler applied;

    private EventHandler<ItemChangedArgs> itemChanged;

    private EventHandler propertiesRequested;

    private IContainer components = null;

    public BackupPage()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Appends one row: the first string fills the Setting column and the second becomes the
    /// subitem under Value, matching the two column headers.
    /// </summary>
    private void AddSetting(string name, string value)
    {
        this.summaryListView.Items.Add(new ListViewItem(new string[] { name, value }));
    }

    public void AddChanged(EventHandler handler)
    {
        // Delegate.Combine appends the handler to the invocation list; a null field yields just
        // the handler, and adding the same handler twice makes it run twice.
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

    public void LoadProfile(PrinterNativeApi.PrinterProfile printerProfile, bool storeAsOriginal)
    {
        // The same handle is passed to every getter below, so it has to stay valid for the whole
        // call.
        IntPtr handle = printerProfile.GetDevModeHandle();
        int orientationCode = PrinterNativeApi.GetOrientation(handle);
        string orientation;
        // Only codes 1 and 2 get names; any other code, for example 3, is shown as its number,
        // "3".
        switch (orientationCode)
        {
            case 1:
                orientation = "Portrait";
                break;
            case 2:
                orientation = "Landscape";
                break;
            default:
                orientation = orientationCode.ToString();
                break;
        }
        // BeginUpdate stops repainting while the list is cleared and fourteen rows are added;
        // EndUpdate then draws them once.
        this.summaryListView.BeginUpdate();
        // Clearing first makes a reload with another profile replace the rows instead of appending
        // to them.
        this.summaryListView.Items.Clear();
        this.AddSetting("Driver name", printerProfile.GetDriverName());
        this.AddSetting("Driver version", printerProfile.GetDriverVersion().ToString());
        this.AddSetting("Driver description", printerProfile.GetDriverDescription());
        this.AddSetting("File format", PrinterNativeApi.GetFileFormatName(PrinterNativeApi.GetFileFormat(handle)));
        this.AddSetting("Color depth", PrinterNativeApi.GetColorDepthName(PrinterNativeApi.GetColorDepth(handle)));
        // Width and length are joined with " x ", so 100 and 200 give "100 x 200".
        this.AddSetting("Paper width x length", PrinterNativeApi.GetPaperWidth(handle).ToString() + " x " + PrinterNativeApi.GetPaperLength(handle).ToString());
        this.AddSetting("Resolution", PrinterNativeApi.GetXDPI(handle).ToString() + " x " + PrinterNativeApi.GetYDPI(handle).ToString() + " dpi");
        this.AddSetting("Orientation", orientation);
        this.AddSetting("File generation method", PrinterNativeApi.GetFileGenerationMethod(handle).ToString());
        this.AddSetting("Fax output", PrinterNativeApi.BoolToText(PrinterNativeApi.IsFaxOutputEnabled(handle)));
        this.AddSetting("Annotations", PrinterNativeApi.BoolToText(PrinterNativeApi.IsAnnotationEnabled(handle)));
        this.AddSetting("Bates numbering", PrinterNativeApi.BoolToText(PrinterNativeApi.IsBatesNumberingEnabled(handle)));
        this.AddSetting("Watermark", PrinterNativeApi.BoolToText(PrinterNativeApi.IsWatermarkEnabled(handle)));
        this.AddSetting("Multipage image", PrinterNativeApi.BoolToText(PrinterNativeApi.IsMultipageImageEnabled(handle)));
        this.summaryListView.EndUpdate();
    }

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

    protected override void Dispose(bool disposing)
    {
        // components is null unless something assigns a container, so the check keeps Dispose from
        // throwing.
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.summaryLabel = new System.Windows.Forms.Label();
        this.summaryListView = new System.Windows.Forms.ListView();
        this.settingColumnHeader = new System.Windows.Forms.ColumnHeader();
        this.valueColumnHeader = new System.Windows.Forms.ColumnHeader();
        this.SuspendLayout();
        this.summaryLabel.AutoSize = true;
        this.summaryLabel.Location = new Point(3, 6);
        this.summaryLabel.Name = "summaryLabel";
        this.summaryLabel.Size = new Size(196, 13);
        this.summaryLabel.TabIndex = 0;
        this.summaryLabel.Text = "Current settings of the chosen printer:";
        this.summaryListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.summaryListView.Columns.AddRange(new ColumnHeader[]
        {
            this.settingColumnHeader,
            this.valueColumnHeader
        });
        this.summaryListView.FullRowSelect = true;
        this.summaryListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
        this.summaryListView.Location = new Point(3, 25);
        this.summaryListView.MultiSelect = false;
        this.summaryListView.Name = "summaryListView";
        this.summaryListView.Size = new Size(524, 386);
        this.summaryListView.TabIndex = 1;
        this.summaryListView.UseCompatibleStateImageBehavior = false;
        this.summaryListView.View = View.Details;
        this.settingColumnHeader.Text = "Setting";
        this.settingColumnHeader.Width = 180;
        this.valueColumnHeader.Text = "Value";
        this.valueColumnHeader.Width = 320;
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.summaryListView);
        this.Controls.Add(this.summaryLabel);
        this.Name = "BackupPage";
        this.Size = new Size(530, 414);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private System.Windows.Forms.Label summaryLabel;

    private System.Windows.Forms.ListView summaryListView;

    private System.Windows.Forms.ColumnHeader settingColumnHeader;

    private System.Windows.Forms.ColumnHeader valueColumnHeader;
}
