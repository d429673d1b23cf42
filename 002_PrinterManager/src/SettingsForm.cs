/*
 * Hosts a printer settings window that sets up ten configuration pages in a panel, with a sidebar
 * that switches between them and a drop-down list of printers. Each page implements IConfigurable,
 * and the form broadcasts profile loads, change checks, validation, apply and reset to every page
 * in turn. CurrentProfile is the state they all share: selecting a printer, opening the driver
 * properties, clicking Apply or closing the form all go through CommitChanges first. CommitChanges
 * asks the user to save, discard or cancel, writes the device mode back through PrinterNativeApi,
 * then reloads every page from the profile.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Security.AccessControl;
using System.Threading;
using System.Windows.Forms;

public sealed class SettingsForm : Form
{
    /// <summary>
    /// The value order matches the page and sidebar order built in the constructor, so OnHelpClick
    /// can cast the sidebar's selected index straight to a topic.
    /// </summary>
    private enum HelpTopic
    {
        General,
        Settings,
        Security,
        Configuration,
        Network,
        ItemSelection,
        Database,
        Shortcuts,
        Backup,
        Advanced
    }

    /// <summary>
    /// Stays null until a printer is first selected; while it is null, CommitChanges has nothing to
    /// commit and returns Yes.
    /// </summary>
    public PrinterNativeApi.PrinterProfile CurrentProfile;
    private UserControl[] pages;
    private IContainer components;
    private Sidebar sidebar;
    private Panel pagePanel;
    private Label printerLabel;
    private ComboBox printerComboBox;
    private Button propertiesButton;
    private Label separatorLabel;
    private Button applyButton;
    private Button closeButton;
    private Button helpButton;

    public SettingsForm()
    {
        InitializeComponent();

        // Page index i, sidebar item i and HelpTopic value i refer to the same section, so all
        // three lists must be reordered together.
        pages = new UserControl[10];
        pages[0] = new SettingsPanel2();
        pages[1] = new SettingsPanel();
        pages[2] = new SecurityPage();
        pages[3] = new ConfigurationPanel();
        pages[4] = new NetworkPage();
        pages[5] = new ItemSelectionPanel();
        pages[6] = new DatabasePage();
        pages[7] = new ShortcutsPage();
        pages[8] = new BackupPage();
        pages[9] = new AdvancedPage();
        // AddPage casts each page to IConfigurable, so a page that does not implement it throws
        // here while the form is being built.
        foreach (UserControl page in pages)
            if (page != null)
                AddPage(page);

        // Only page 0 stays visible; AddPage hid every page.
        ShowPage(0);

        Sidebar.SidebarItem[] items = new Sidebar.SidebarItem[10];
        items[0] = new Sidebar.SidebarItem(StringDecoder.DecodeString(-709433513), Resources2.BitmapResource09(), Resources2.BitmapResource10(), true, false);
        items[1] = new Sidebar.SidebarItem(StringDecoder.DecodeString(-709433598), Resources2.BitmapResource07(), Resources2.BitmapResource08(), true, false);
        items[2] = new Sidebar.SidebarItem(StringDecoder.DecodeString(-709433567), Resources2.BitmapResource22(), Resources2.BitmapResource23(), true, false);
        items[3] = new Sidebar.SidebarItem(StringDecoder.DecodeString(-709433624), Resources2.BitmapResource11(), Resources2.BitmapResource12(), true, false);
        items[4] = new Sidebar.SidebarItem(StringDecoder.DecodeString(-709433615), Resources2.BitmapResource17(), Resources2.BitmapResource18(), true, false);
        items[5] = new Sidebar.SidebarItem(StringDecoder.DecodeString(-709433661), Resources2.BitmapResource13(), Resources2.BitmapResource14(), true, false);
        items[6] = new Sidebar.SidebarItem(StringDecoder.DecodeString(-709437514), Resources2.BitmapResource03(), Resources2.BitmapResource04(), true, false);
        items[7] = new Sidebar.SidebarItem(StringDecoder.DecodeString(-709433784), Resources2.BitmapResource05(), Resources2.BitmapResource06(), true, false);
        items[8] = new Sidebar.SidebarItem(StringDecoder.DecodeString(-709433771), Resources2.BitmapResource01(), Resources2.BitmapResource02(), true, false);
        items[9] = new Sidebar.SidebarItem(StringDecoder.DecodeString(-709437534), Resources2.BitmapResource20(), Resources2.BitmapResource21(), true, true);
        // The second argument selects item 0, which matches the page made visible by ShowPage(0)
        // above.
        sidebar.SetItems(items, 0);
    }

    private void AddPage(UserControl page)
    {
        // Layout is suspended while the page is docked and hidden, so the panel lays out once per
        // page rather than on each property change.
        SuspendLayout();
        pagePanel.Controls.Add(page);
        page.Dock = DockStyle.Fill;
        page.Visible = false;
        ((IConfigurable)page).AddChanged(new EventHandler(OnPageChanged));
        ((IConfigurable)page).AddApplied(new EventHandler(OnPageApplied));
        ((IConfigurable)page).AddItemChanged(new EventHandler<ItemChangedArgs>(OnPageItemChanged));
        ((IConfigurable)page).AddPropertiesRequested(new EventHandler(OnPagePropertiesRequested));
        ResumeLayout();
    }

    /// <summary>
    /// An index outside 0–9 hides every page, because no i can match it.
    /// </summary>
    private void ShowPage(int index)
    {
        for (int i = 0; i < pages.Length; i++)
            if (pages[i] != null)
                pages[i].Visible = i == index;
    }

    private void OnPagePropertiesRequested(object sender, EventArgs e)
    {
        OnPropertiesClick(sender, e);
    }

    private void OnPageItemChanged(object sender, ItemChangedArgs e)
    {
        sidebar.SetItemState(e.GetItemIndex(), e.GetItemState());
    }

    private void OnPageApplied(object sender, EventArgs e)
    {
        // Builds a fresh profile for the printer currently named in the combo box. Loading it with
        // storeAsOriginal false refreshes the pages but keeps their saved baseline for change
        // detection.
        CurrentProfile = new PrinterNativeApi.PrinterProfile(printerComboBox.Text);
        LoadProfile(CurrentProfile, false);
    }

    private void LoadProfile(PrinterNativeApi.PrinterProfile profile, bool storeAsOriginal)
    {
        // A page that throws shows an error box, and the other pages still load.
        foreach (UserControl page in pages)
            if (page != null)
                try
                {
                    ((IConfigurable)page).LoadProfile(profile, storeAsOriginal);
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message, StringDecoder.DecodeString(-709432023), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
    }

    /// <summary>
    /// A page whose check throws counts as changed, so an error leans toward prompting the user
    /// rather than silently dropping edits.
    /// </summary>
    private bool HasChanges()
    {
        bool result = false;
        foreach (UserControl page in pages)
            if (page != null)
                try
                {
                    if (((IConfigurable)page).HasChanges())
                        result = true;
                }
                catch
                {
                    result = true;
                }
        return result;
    }

    private bool CanApplyAll()
    {
        bool result = true;
        // Every page is checked even after one fails, so each failing page can report its own
        // error.
        foreach (UserControl page in pages)
            if (page != null)
                try
                {
                    if (!((IConfigurable)page).CanApply())
                        result = false;
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message, StringDecoder.DecodeString(-709432023), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    result = false;
                }
        return result;
    }

    private bool ApplyAll()
    {
        bool result = true;
        // Pages after a failing one still apply their changes; the false result only tells
        // CommitChanges to stop before saving to the driver.
        foreach (UserControl page in pages)
            if (page != null)
                try
                {
                    ((IConfigurable)page).ApplyChanges();
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message, StringDecoder.DecodeString(-709432023), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    result = false;
                }
        return result;
    }

    /// <summary>
    /// Errors are ignored here, so reverting one page never stops the others from reverting.
    /// </summary>
    private void ResetAll()
    {
        foreach (UserControl page in pages)
            if (page != null)
                try
                {
                    ((IConfigurable)page).ResetToSaved();
                }
                catch
                {
                }
    }

    private string GetChangeDescription()
    {
        string result = string.Empty;
        foreach (UserControl page in pages)
            if (page != null)
                try
                {
                    // Page descriptions are joined with nothing between them, so each page must
                    // supply its own separators.
                    result += ((IConfigurable)page).GetChangeDescription();
                }
                catch
                {
                }
        return result;
    }

    /// <summary>
    /// With confirm false (the Apply button), result stays Yes and changes are saved without a
    /// dialog. Any dialog result other than Yes, No or Cancel matches no case, is passed back to
    /// the caller and commits nothing.
    /// </summary>
    private DialogResult CommitChanges(bool confirm)
    {
        if (CurrentProfile == null)
            return DialogResult.Yes;
        if (!HasChanges())
            return DialogResult.Yes;

        DialogResult result = DialogResult.Yes;

        if (confirm)
        {
            using (ChangesDialog dialog = new ChangesDialog(CurrentProfile.GetPrinterName(), GetChangeDescription()))
                result = dialog.ShowDialog();
        }

        switch (result)
        {
            case DialogResult.Yes:
                // Validation runs across all pages before anything is written, so one invalid page
                // stops every page from applying.
                if (!CanApplyAll())
                    return DialogResult.Cancel;
                if (!ApplyAll())
                    return DialogResult.Cancel;
                // The device mode is written to the driver only after every page has applied its
                // changes to the profile's handle. If the write fails, Cancel is returned, so
                // callers leave the printer selection and the form as they were.
                if (!PrinterNativeApi.SaveBlackIceDEVMODE(CurrentProfile.GetPrinterName(), CurrentProfile.GetDevModeHandle()))
                {
                    MessageBox.Show("The settings could not be saved to the printer driver.", StringDecoder.DecodeString(-709432023), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return DialogResult.Cancel;
                }
                PrinterNativeApi.DeleteSaveAsDefOptions(CurrentProfile.GetDevModeHandle());
                // Reloading with storeAsOriginal true makes the saved state the new baseline, so
                // HasChanges becomes false.
                LoadProfile(CurrentProfile, true);
                break;
            case DialogResult.No:
                // Discarding reverts the pages and reloads them with a fresh baseline, so the
                // prompt is not shown again for the same edits.
                ResetAll();
                LoadProfile(CurrentProfile, true);
                break;
            case DialogResult.Cancel:
                break;
        }
        return result;
    }

    private void OnPageChanged(object sender, EventArgs e)
    {
        applyButton.Enabled = HasChanges();
    }

    /// <summary>
    /// Filling the combo box and then selecting an item raises SelectedIndexChanged, and that
    /// handler creates the first CurrentProfile. With no printers listed, nothing is selected and
    /// CurrentProfile stays null.
    /// </summary>
    private void SettingsForm_Load(object sender, EventArgs e)
    {
        printerComboBox.Items.Clear();
        bool found = false;
        // The default printer is selected only if it appears in the list; otherwise the first
        // entry is selected.
        string defaultPrinter = PrinterNativeApi.GetDefaultPrinter();
        try
        {
            foreach (string printer in PrinterNativeApi.GetBlackIcePrinterList())
            {
                printerComboBox.Items.Add(printer);
                if (defaultPrinter == printer)
                    found = true;
            }
        }
        catch (DllNotFoundException)
        {
            MessageBox.Show(
                StringDecoder.DecodeString(-709437538),
                StringDecoder.DecodeString(-709432023),
                MessageBoxButtons.OK,
                MessageBoxIcon.Hand);
            Close();
            return;
        }
        catch (EntryPointNotFoundException)
        {
            MessageBox.Show(
                StringDecoder.DecodeString(-709437538),
                StringDecoder.DecodeString(-709432023),
                MessageBoxButtons.OK,
                MessageBoxIcon.Hand);
            Close();
            return;
        }
        catch (Exception)
        {
            MessageBox.Show(
                StringDecoder.DecodeString(-709437471),
                StringDecoder.DecodeString(-709432023),
                MessageBoxButtons.OK,
                MessageBoxIcon.Hand);
            Close();
            return;
        }

        if (printerComboBox.Items.Count > 0)
        {
            if (found)
                printerComboBox.SelectedItem = defaultPrinter;
            else
                printerComboBox.SelectedIndex = 0;
        }
    }

    private void OnSidebarSelectionChanged(object sender, EventArgs e)
    {
        ShowPage(((Sidebar)sender).GetSelectedIndex());
    }

    /// <summary>
    /// Uses the sidebar's selected index at the time the event fires, and blocks the change while
    /// that page reports it cannot apply. If the check throws, the change is allowed.
    /// </summary>
    private void OnSidebarSelectionChanging(object sender, Sidebar.SidebarItemStateArgs e)
    {
        try
        {
            e.SetCancel(!((IConfigurable)pages[((Sidebar)sender).GetSelectedIndex()]).CanApply());
        }
        catch
        {
            e.SetCancel(false);
        }
    }

    /// <summary>
    /// An empty Text means no printer is selected, so the click does nothing. Pending edits must be
    /// committed or discarded before the driver dialog opens, because the profile is rebuilt
    /// afterwards.
    /// </summary>
    private void OnPropertiesClick(object sender, EventArgs e)
    {
        if (printerComboBox.Text != string.Empty)
        {
            if (CommitChanges(true) == DialogResult.Cancel)
                return;

            EventWaitHandle waitHandle = null;
            try
            {
                try
                {
                    // A named, manual-reset event is created in the signalled state, with a
                    // full-control rule for one account, and kept open only while SaveDevMode
                    // runs. If creating it fails, the error is ignored and the properties dialog
                    // still opens.
                    bool created = false;
                    EventWaitHandleSecurity security = new EventWaitHandleSecurity();
                    security.AddAccessRule(
                        new EventWaitHandleAccessRule(
                            StringDecoder.DecodeString(-709438459),
                            EventWaitHandleRights.FullControl,
                            AccessControlType.Allow));
                    waitHandle = new EventWaitHandle(
                        true,
                        EventResetMode.ManualReset,
                        StringDecoder.DecodeString(-709438454),
                        out created,
                        security);
                }
                catch (Exception)
                {
                }

                // Only a successful SaveDevMode replaces CurrentProfile with one re-read from the
                // printer. Otherwise the existing profile is reloaded below.
                if (PrinterNativeApi.SaveDevMode(this, printerComboBox.Text))
                {
                    PrinterNativeApi.SetLastSelectedProfile(printerComboBox.Text, string.Empty);
                    CurrentProfile = new PrinterNativeApi.PrinterProfile(printerComboBox.Text);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(StringDecoder.DecodeString(-709438381) + exception.Message);
            }
            finally
            {
                if (waitHandle != null)
                    waitHandle.Close();
            }

            // Runs whether or not the dialog succeeded, so the pages always match CurrentProfile
            // with a fresh baseline.
            LoadProfile(CurrentProfile, true);
            applyButton.Enabled = HasChanges();
        }
    }

    /// <summary>
    /// Runs each time the selection changes, including the first selection made in
    /// SettingsForm_Load, when CurrentProfile is null and CommitChanges returns Yes at once.
    /// </summary>
    private void OnPrinterSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            if (CommitChanges(true) == DialogResult.Cancel)
            {
                // The handler is detached while the previous printer is reselected, so restoring
                // the old selection does not run this handler again and prompt a second time.
                printerComboBox.SelectedIndexChanged -= new EventHandler(OnPrinterSelectedIndexChanged);
                printerComboBox.SelectedItem = CurrentProfile.GetPrinterName();
                printerComboBox.SelectedIndexChanged += new EventHandler(OnPrinterSelectedIndexChanged);
                return;
            }
            CurrentProfile = new PrinterNativeApi.PrinterProfile(printerComboBox.Text);
            LoadProfile(CurrentProfile, true);
            applyButton.Enabled = HasChanges();
        }
        catch (DllNotFoundException)
        {
            // A missing native library or entry point closes the form, as any other exception
            // does; only the message differs.
            MessageBox.Show(
                StringDecoder.DecodeString(-709438307),
                StringDecoder.DecodeString(-709432023),
                MessageBoxButtons.OK,
                MessageBoxIcon.Hand);
            Close();
        }
        catch (EntryPointNotFoundException)
        {
            MessageBox.Show(
                StringDecoder.DecodeString(-709438307),
                StringDecoder.DecodeString(-709432023),
                MessageBoxButtons.OK,
                MessageBoxIcon.Hand);
            Close();
        }
        catch (Exception exception)
        {
            MessageBox.Show(
                StringDecoder.DecodeString(-709438209) +
                printerComboBox.Text +
                StringDecoder.DecodeString(-709438244) +
                exception.ToString(),
                StringDecoder.DecodeString(-709432023),
                MessageBoxButtons.OK,
                MessageBoxIcon.Hand);
            Close();
        }
    }

    /// <summary>
    /// Saves without asking, then re-enables Apply only if some page still reports changes, for
    /// example after a failed save.
    /// </summary>
    private void OnApplyClick(object sender, EventArgs e)
    {
        CommitChanges(false);
        applyButton.Enabled = HasChanges();
    }

    private void OnCloseClick(object sender, EventArgs e)
    {
        if (CommitChanges(true) == DialogResult.Cancel)
            return;
        Close();
    }

    private void OnFormClosing(object sender, FormClosingEventArgs e)
    {
        // Only user-initiated closes prompt to save. Cancelling the dialog, or a failed save,
        // keeps the form open.
        if (e.CloseReason == CloseReason.UserClosing && CommitChanges(true) == DialogResult.Cancel)
            e.Cancel = true;
    }

    private void OnHelpMouseEnter(object sender, EventArgs e)
    {
        helpButton.Image = Resources2.BitmapResource15();
    }

    private void OnHelpMouseLeave(object sender, EventArgs e)
    {
        helpButton.Image = Resources2.BitmapResource16();
    }

    private void OnHelpClick(object sender, EventArgs e)
    {
        try
        {
            string helpFile = Path.Combine(
                Path.GetDirectoryName(Assembly.GetExecutingAssembly().CodeBase).Remove(0, 6),
                StringDecoder.DecodeString(-709438263));
            if (!File.Exists(helpFile))
            {
                MessageBox.Show(
                    StringDecoder.DecodeString(-709438183) + helpFile,
                    StringDecoder.DecodeString(-709432023),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }
            // The path on disk is checked before it is rewritten into the form Help.ShowHelp is
            // given, so the existence check uses the plain file path.
            helpFile = StringDecoder.DecodeString(-709438085) +
                helpFile.Replace(
                    StringDecoder.DecodeString(-709438103),
                    StringDecoder.DecodeString(-709438127));

            // An index outside the ten enum values matches no case, so no help is shown.
            switch ((HelpTopic)sidebar.GetSelectedIndex())
            {
                case HelpTopic.General:
                    Help.ShowHelp(this, helpFile, HelpNavigator.Topic, StringDecoder.DecodeString(-709438117));
                    break;
                case HelpTopic.Settings:
                    Help.ShowHelp(this, helpFile, HelpNavigator.Topic, StringDecoder.DecodeString(-709438027));
                    break;
                case HelpTopic.Security:
                    Help.ShowHelp(this, helpFile, HelpNavigator.Topic, StringDecoder.DecodeString(-709438037));
                    break;
                case HelpTopic.Configuration:
                    Help.ShowHelp(this, helpFile, HelpNavigator.Topic, StringDecoder.DecodeString(-709438074));
                    break;
                case HelpTopic.Network:
                    Help.ShowHelp(this, helpFile, HelpNavigator.Topic, StringDecoder.DecodeString(-709437955));
                    break;
                case HelpTopic.ItemSelection:
                    Help.ShowHelp(this, helpFile, HelpNavigator.Topic, StringDecoder.DecodeString(-709437981));
                    break;
                case HelpTopic.Database:
                    Help.ShowHelp(this, helpFile, HelpNavigator.Topic, StringDecoder.DecodeString(-709437989));
                    break;
                case HelpTopic.Shortcuts:
                    Help.ShowHelp(this, helpFile, HelpNavigator.Topic, StringDecoder.DecodeString(-709438926));
                    break;
                case HelpTopic.Backup:
                    Help.ShowHelp(this, helpFile, HelpNavigator.Topic, StringDecoder.DecodeString(-709438932));
                    break;
                case HelpTopic.Advanced:
                    Help.ShowHelp(this, helpFile, HelpNavigator.Topic, StringDecoder.DecodeString(-709438948));
                    break;
            }
        }
        catch (Exception exception)
        {
            // Any error building the path or opening help is shown as a warning instead of being
            // thrown from the click handler.
            MessageBox.Show(
                StringDecoder.DecodeString(-709438860) + exception.Message,
                StringDecoder.DecodeString(-709432023),
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the fixed layout. The sidebar fills the left 186 pixels and the page panel is
    /// anchored on all sides so it grows with the form. Event handlers are attached here, so the
    /// combo box's SelectedIndexChanged is already wired when SettingsForm_Load fills the list.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(SettingsForm));
        pagePanel = new Panel();
        printerLabel = new Label();
        printerComboBox = new ComboBox();
        propertiesButton = new Button();
        sidebar = new Sidebar();
        separatorLabel = new Label();
        applyButton = new Button();
        closeButton = new Button();
        helpButton = new Button();
        SuspendLayout();
        pagePanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        pagePanel.Location = new Point(200, 62);
        pagePanel.Name = StringDecoder.DecodeString(-709438882);
        pagePanel.Size = new Size(532, 419);
        pagePanel.TabIndex = 1;
        printerLabel.AutoSize = true;
        printerLabel.Location = new Point(197, 9);
        printerLabel.Name = StringDecoder.DecodeString(-709432759);
        printerLabel.Size = new Size(138, 13);
        printerLabel.TabIndex = 2;
        printerLabel.Text = StringDecoder.DecodeString(-709438901);
        printerComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        printerComboBox.FormattingEnabled = true;
        printerComboBox.Location = new Point(200, 25);
        printerComboBox.Name = StringDecoder.DecodeString(-709438825);
        printerComboBox.Size = new Size(328, 21);
        printerComboBox.TabIndex = 3;
        printerComboBox.SelectedIndexChanged += new EventHandler(OnPrinterSelectedIndexChanged);
        propertiesButton.Location = new Point(566, 23);
        propertiesButton.Name = StringDecoder.DecodeString(-709438842);
        propertiesButton.Size = new Size(127, 23);
        propertiesButton.TabIndex = 4;
        propertiesButton.Text = StringDecoder.DecodeString(-709438747);
        propertiesButton.UseVisualStyleBackColor = true;
        propertiesButton.Click += new EventHandler(OnPropertiesClick);
        sidebar.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
        sidebar.BackColor = Color.FromArgb(12, 94, 167);
        sidebar.Location = new Point(0, 0);
        sidebar.Margin = new Padding(0);
        sidebar.Name = StringDecoder.DecodeString(-709438757);
        sidebar.SetSelectedIndex(0);
        sidebar.Size = new Size(186, 527);
        sidebar.TabIndex = 0;
        sidebar.AddSelectionChanging(new EventHandler<Sidebar.SidebarItemStateArgs>(OnSidebarSelectionChanging));
        sidebar.AddSelectionChanged(new EventHandler(OnSidebarSelectionChanged));
        separatorLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        separatorLabel.BorderStyle = BorderStyle.Fixed3D;
        separatorLabel.Location = new Point(200, 54);
        separatorLabel.Name = StringDecoder.DecodeString(-709438775);
        separatorLabel.Size = new Size(532, 2);
        separatorLabel.TabIndex = 6;
        applyButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        applyButton.Location = new Point(576, 487);
        applyButton.Name = StringDecoder.DecodeString(-709438661);
        applyButton.Size = new Size(75, 23);
        applyButton.TabIndex = 7;
        applyButton.Text = StringDecoder.DecodeString(-709438680);
        applyButton.UseVisualStyleBackColor = true;
        applyButton.Click += new EventHandler(OnApplyClick);
        closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        closeButton.Location = new Point(657, 487);
        closeButton.Name = StringDecoder.DecodeString(-709438692);
        closeButton.Size = new Size(75, 23);
        closeButton.TabIndex = 8;
        closeButton.Text = StringDecoder.DecodeString(-709438718);
        closeButton.UseVisualStyleBackColor = true;
        closeButton.Click += new EventHandler(OnCloseClick);
        helpButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        helpButton.FlatAppearance.BorderSize = 0;
        helpButton.FlatAppearance.MouseDownBackColor = SystemColors.Control;
        helpButton.FlatAppearance.MouseOverBackColor = SystemColors.Control;
        helpButton.FlatStyle = FlatStyle.Flat;
        helpButton.Image = Resources2.BitmapResource16();
        helpButton.Location = new Point(200, 487);
        helpButton.Name = StringDecoder.DecodeString(-709438601);
        helpButton.Size = new Size(23, 23);
        helpButton.TabIndex = 9;
        helpButton.UseVisualStyleBackColor = true;
        helpButton.Click += new EventHandler(OnHelpClick);
        helpButton.MouseEnter += new EventHandler(OnHelpMouseEnter);
        helpButton.MouseLeave += new EventHandler(OnHelpMouseLeave);
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(744, 522);
        Controls.Add(helpButton);
        Controls.Add(closeButton);
        Controls.Add(applyButton);
        Controls.Add(separatorLabel);
        Controls.Add(propertiesButton);
        Controls.Add(printerComboBox);
        Controls.Add(printerLabel);
        Controls.Add(pagePanel);
        Controls.Add(sidebar);
        Icon = (Icon)resources.GetObject(StringDecoder.DecodeString(-709438619));
        MinimumSize = new Size(760, 560);
        Name = StringDecoder.DecodeString(-709438636);
        Text = StringDecoder.DecodeString(-709432023);
        Load += new EventHandler(SettingsForm_Load);
        FormClosing += new FormClosingEventHandler(OnFormClosing);
        ResumeLayout(false);
        PerformLayout();
    }
}
