/*
 * Drives SettingsForm against fresh driver data written by Support.FreshDriverData and reaches
 * private controls by name through Support.Get. Support.Modal runs an action, hands each dialog it
 * opens to a reply callback and returns the dialog texts for the assertions. Support.Setting reads
 * a stored driver setting, which shows whether a change was saved. Several tests swap a page for
 * FailingPage to check how Apply, Close and a printer switch handle a page that throws.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>SettingsForm: printers, sidebar, Apply, pending changes, Properties, Help.</summary>
public class MainWindowTests
{
    /// <summary>
    /// With fresh data the two driver printers are listed and the default is selected, and
    /// CurrentProfile follows that selection.
    /// </summary>
    [Fact]
    public void StartListsTheDriverPrintersAndSelectsTheDefault()
    {
        Support.FreshDriverData();
        using (SettingsForm form = Support.OpenSettingsForm())
        {
            ComboBox printers = Support.Get<ComboBox>(form, "printerComboBox");
            Assert.Equal(new[] { "BlackIce PDF", "BlackIce TIFF" }, printers.Items.Cast<string>());
            Assert.Equal("BlackIce PDF", printers.SelectedItem);
            Assert.Equal("BlackIce PDF", form.CurrentProfile.GetPrinterName());
        }
    }

    /// <summary>
    /// The default named in default-printer.txt is not among the driver's printers, so the first
    /// listed printer is selected. The file reverses the usual order, which makes the TIFF printer
    /// first.
    /// </summary>
    [Fact]
    public void DefaultPrinterNotOfTheDriverSelectsTheFirst()
    {
        string data = Support.FreshDriverData();
        File.WriteAllText(Path.Combine(data, "default-printer.txt"), "Office LaserJet\n");
        File.WriteAllText(Path.Combine(data, "printers.txt"), "BlackIce TIFF\nBlackIce PDF\n");
        using (SettingsForm form = Support.OpenSettingsForm())
        {
            Assert.Equal("BlackIce TIFF", Support.Get<ComboBox>(form, "printerComboBox").SelectedItem);
        }
    }

    /// <summary>
    /// A new combo selection reloads every page: the output folder, the connection list and the
    /// barcode value all come from the newly chosen printer.
    /// </summary>
    [Fact]
    public void ChoosingAPrinterReloadsEveryPage()
    {
        Support.FreshDriverData();
        using (SettingsForm form = Support.OpenSettingsForm())
        {
            Support.Get<ComboBox>(form, "printerComboBox").SelectedItem = "BlackIce TIFF";
            Assert.Equal(@"\\tmp\pm-out\tiff\", Support.Get<TextBox>(Support.Page<SettingsPanel2>(form), "txtOutputFolderPath").Text);
            ListBox connections = Support.Get<ListBox>(Support.Page<ItemSelectionPanel>(form), "connections_list");
            Assert.Equal(new[] { "Scanner FTP", "Archive FTP" }, connections.Items.Cast<string>());
            Assert.Equal("SCAN-0001", Support.Get<TextBox>(Support.Page<DatabasePage>(form), "barcodeValueTextBox").Text);
        }
    }

    /// <summary>
    /// A relative output folder makes the page unable to apply, so the sidebar click raises one
    /// dialog and stays on index 0. Once the folder is absolute, the same click moves to index 3
    /// and hides the settings page.
    /// </summary>
    [Fact]
    public void SidebarRefusesToLeaveAPageThatCannotApply()
    {
        Support.FreshDriverData();
        using (SettingsForm form = Support.OpenSettingsForm())
        {
            Sidebar sidebar = Support.Get<Sidebar>(form, "sidebar");
            TextBox folder = Support.Get<TextBox>(Support.Page<SettingsPanel2>(form), "txtOutputFolderPath");
            folder.Text = @"relative\folder";
            var texts = Support.Modal(() => Support.ClickSidebarItem(form, 3), Support.Reply(DialogResult.OK));
            Assert.Single(texts);
            Assert.Equal(0, sidebar.GetSelectedIndex());
            Assert.True(Support.Page<SettingsPanel2>(form).Visible);

            folder.Text = @"\\tmp\pm-out\tiff\";
            Support.ClickSidebarItem(form, 3);
            Assert.Equal(3, sidebar.GetSelectedIndex());
            Assert.True(Support.Page<ConfigurationPanel>(form).Visible);
            Assert.False(Support.Page<SettingsPanel2>(form).Visible);
        }
    }

    /// <summary>
    /// Unchecking the box creates a pending change, which enables Apply. Yes saves "0" and closes;
    /// No discards, so the setting stays "1", the box is checked again and the form closes; Cancel
    /// keeps the form open with the box still unchecked and nothing saved.
    /// </summary>
    [Theory]
    [InlineData(DialogResult.Yes)]
    [InlineData(DialogResult.No)]
    [InlineData(DialogResult.Cancel)]
    public void PendingChangesOnClose(DialogResult answer)
    {
        string data = Support.FreshDriverData();
        SettingsForm form = Support.OpenSettingsForm();
        CheckBox openFolder = Support.Get<CheckBox>(Support.Page<SettingsPanel2>(form), "chkOpenOutputFolder");
        openFolder.Checked = false;
        Assert.True(Support.Get<Button>(form, "applyButton").Enabled);
        Form dialog = null;

        // The dialog is captured so the test can check that it was disposed whatever the answer.
        var texts = Support.Modal(() => Support.Click(form, "closeButton"), shown => { dialog = shown; Support.Reply(answer)(shown); });

        Assert.Equal(new[] { "Printer Manager" }, texts);
        Assert.True(dialog.IsDisposed);
        Assert.Equal(answer == DialogResult.Yes ? "0" : "1", Support.Setting(data, "BlackIce PDF", "OpenOutputFolder"));
        Assert.Equal(answer == DialogResult.Cancel, form.Visible);
        Assert.Equal(answer != DialogResult.No, !openFolder.Checked);
        form.Dispose();
    }

    [Fact]
    public void ClosingTheWindowOffersThePendingChanges()
    {
        Support.FreshDriverData();
        using (SettingsForm form = Support.OpenSettingsForm())
        {
            Support.Get<CheckBox>(Support.Page<SettingsPanel2>(form), "chkOpenOutputFolder").Checked = false;
            // Closing through Form.Close asks the same question as the Close button, and Cancel
            // keeps the form shown.
            var texts = Support.Modal(() => form.Close(), Support.Reply(DialogResult.Cancel));
            Assert.Equal(new[] { "Printer Manager" }, texts);
            Assert.True(form.Visible);
        }
    }

    /// <summary>
    /// Cancelling the pending-changes question during a printer switch restores the old selection
    /// and profile and keeps the unsaved change.
    /// </summary>
    [Fact]
    public void CancelledPrinterSwitchKeepsThePrinterAndItsChanges()
    {
        Support.FreshDriverData();
        using (SettingsForm form = Support.OpenSettingsForm())
        {
            ComboBox printers = Support.Get<ComboBox>(form, "printerComboBox");
            CheckBox openFolder = Support.Get<CheckBox>(Support.Page<SettingsPanel2>(form), "chkOpenOutputFolder");
            openFolder.Checked = false;
            var texts = Support.Modal(() => printers.SelectedItem = "BlackIce TIFF", Support.Reply(DialogResult.Cancel));
            Assert.Single(texts);
            Assert.Equal("BlackIce PDF", printers.SelectedItem);
            Assert.Equal("BlackIce PDF", form.CurrentProfile.GetPrinterName());
            Assert.False(openFolder.Checked);
        }
    }

    /// <summary>A page whose one named member fails.</summary>
    private sealed class FailingPage : UserControl, IConfigurable
    {
        private readonly string failing;
        public FailingPage(string failing) { this.failing = failing; }
        /// <summary>
        /// Throws only when the named member is called; for example, FailingPage("CanApply") throws
        /// "The page failed in CanApply.", which the tests expect word for word as the dialog text.
        /// </summary>
        private void Fail(string member) { if (member == failing) throw new InvalidOperationException("The page failed in " + member + "."); }
        public void AddChanged(EventHandler handler) { }
        public void AddApplied(EventHandler handler) { }
        public void AddItemChanged(EventHandler<ItemChangedArgs> handler) { }
        public void AddPropertiesRequested(EventHandler handler) { }
        public void LoadProfile(PrinterNativeApi.PrinterProfile profile, bool storeAsOriginal) { Fail("LoadProfile"); }
        public bool HasChanges() { Fail("HasChanges"); return false; }
        public bool CanApply() { Fail("CanApply"); return true; }
        public void ApplyChanges() { Fail("ApplyChanges"); }
        public void ResetToSaved() { }
        public string GetChangeDescription() { return string.Empty; }
    }

    /// <summary>
    /// Whether CanApply or ApplyChanges throws, Apply shows the exception message, the other page's
    /// change is not stored (the setting stays "1") and Apply stays enabled.
    /// </summary>
    [Theory]
    [InlineData("CanApply")]
    [InlineData("ApplyChanges")]
    public void ApplySavesNothingWhenAPageFails(string failing)
    {
        string data = Support.FreshDriverData();
        using (SettingsForm form = Support.OpenSettingsForm())
        {
            // The page is replaced after the form has loaded, so it never received the initial
            // LoadProfile call.
            Support.Get<UserControl[]>(form, "pages")[8] = new FailingPage(failing);
            Support.Get<CheckBox>(Support.Page<SettingsPanel2>(form), "chkOpenOutputFolder").Checked = false;
            var texts = Support.Modal(() => Support.Click(form, "applyButton"), Support.Reply(DialogResult.OK));
            Assert.Equal(new[] { "The page failed in " + failing + "." }, texts);
            Assert.Equal("1", Support.Setting(data, "BlackIce PDF", "OpenOutputFolder"));
            Assert.True(Support.Get<Button>(form, "applyButton").Enabled);
        }
    }

    [Fact]
    public void ApplyReportsADriverThatCannotSave()
    {
        string data = Support.FreshDriverData();
        using (SettingsForm form = Support.OpenSettingsForm())
        {
            Support.Get<CheckBox>(Support.Page<SettingsPanel2>(form), "chkOpenOutputFolder").Checked = false;
            string settings = Path.Combine(data, "printers", "BlackIce PDF", "settings.txt");
            // Replacing settings.txt with a directory of the same name makes the driver write
            // fail.
            File.Delete(settings);
            Directory.CreateDirectory(settings);
            var texts = Support.Modal(() => Support.Click(form, "applyButton"), Support.Reply(DialogResult.OK));
            Assert.Equal(new[] { "The settings could not be saved to the printer driver." }, texts);
            Assert.True(Support.Get<Button>(form, "applyButton").Enabled);
        }
    }

    /// <summary>
    /// Even when a page throws from HasChanges, Close still asks before closing, and Cancel keeps
    /// the form open.
    /// </summary>
    [Fact]
    public void CloseAsksWhenAPageCannotTellItsChanges()
    {
        Support.FreshDriverData();
        using (SettingsForm form = Support.OpenSettingsForm())
        {
            Support.Get<UserControl[]>(form, "pages")[8] = new FailingPage("HasChanges");
            var texts = Support.Modal(() => Support.Click(form, "closeButton"), Support.Reply(DialogResult.Cancel));
            Assert.Equal(new[] { "Printer Manager" }, texts);
            Assert.True(form.Visible);
        }
    }

    /// <summary>
    /// A page that throws while loading the new printer is reported with its exception message.
    /// </summary>
    [Fact]
    public void PrinterSwitchReportsAPageThatCannotLoad()
    {
        Support.FreshDriverData();
        using (SettingsForm form = Support.OpenSettingsForm())
        {
            Support.Get<UserControl[]>(form, "pages")[8] = new FailingPage("LoadProfile");
            var texts = Support.Modal(() => Support.Get<ComboBox>(form, "printerComboBox").SelectedItem = "BlackIce TIFF", Support.Reply(DialogResult.OK));
            Assert.Equal(new[] { "The page failed in LoadProfile." }, texts);
        }
    }

    [Fact]
    public void PropertiesSavesTheDriverDialogsSettings()
    {
        string data = Support.FreshDriverData();
        using (SettingsForm form = Support.OpenSettingsForm())
        {
            string settings = Path.Combine(data, "printers", "BlackIce PDF", "settings.txt");
            // The file is edited behind the form, so the summary still shows 300 x 300 until
            // Properties reloads the driver's settings.
            File.WriteAllText(settings, File.ReadAllText(settings).Replace("XDPI=300", "XDPI=600"));
            ListView summary = Support.Get<ListView>(Support.Page<BackupPage>(form), "summaryListView");
            Assert.Contains(summary.Items.Cast<ListViewItem>(), row => row.SubItems[1].Text == "300 x 300 dpi");
            Support.Click(form, "propertiesButton");
            Assert.Contains(summary.Items.Cast<ListViewItem>(), row => row.SubItems[1].Text == "600 x 300 dpi");
            // After Properties the last-profile record is empty and the profile combo shows
            // "Select Default Printer".
            Assert.Equal(string.Empty, File.ReadAllText(Path.Combine(data, "printers", "BlackIce PDF", "last-profile.txt")).Trim());
            Assert.Equal("Select Default Printer", Support.Get<ComboBox>(Support.Page<SettingsPanel>(form), "profileComboBox").Text);
        }
    }

    [Fact]
    public void HelpWarnsWhenTheHelpFileIsMissing()
    {
        Support.FreshDriverData();
        using (SettingsForm form = Support.OpenSettingsForm())
        {
            // With no help file present, Help shows one dialog whose text names
            // PrinterManager.chm.
            var texts = Support.Modal(() => Support.Click(form, "helpButton"), Support.Reply(DialogResult.OK));
            Assert.Single(texts);
            Assert.Contains("PrinterManager.chm", texts[0]);
        }
    }
}
