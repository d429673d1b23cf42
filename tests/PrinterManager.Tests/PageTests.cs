using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

/// <summary>Each page of SettingsForm: load the chosen printer, edit, Apply, read the stored value back.</summary>
public class PageTests
{
    /// <summary>
    /// Apply must be enabled before the click, so the edits have to mark the form as changed. It
    /// must be disabled afterwards, so a refused apply leaves it enabled and fails here.
    /// </summary>
    private static void Apply(SettingsForm form)
    {
        Assert.True(Support.Get<Button>(form, "applyButton").Enabled);
        Support.Click(form, "applyButton");
        Assert.False(Support.Get<Button>(form, "applyButton").Enabled);
    }

    [Fact]
    public void OutputPageStoresFolderAndOptions()
    {
        string data = Support.FreshDriverData();
        using (SettingsForm form = Support.OpenSettingsForm())
        {
            SettingsPanel2 page = Support.Page<SettingsPanel2>(form);
            Support.Get<TextBox>(page, "txtOutputFolderPath").Text = @"\\tmp\pm-out\tiff\";
            Support.Get<CheckBox>(page, "chkStartApplication").Checked = false;
            Apply(form);
            Assert.Equal(@"\\tmp\pm-out\tiff\", Support.Setting(data, "BlackIce PDF", "OutputDirectory"));
            // Checkboxes are stored as "0" or "1".
            Assert.Equal("0", Support.Setting(data, "BlackIce PDF", "StartApplication"));
        }
    }

    /// <summary>
    /// Only UNC paths pass, including one that becomes UNC once %PM_OUT% is expanded. Each refused
    /// path shows exactly one message box.
    /// </summary>
    [Theory]
    [InlineData(@"C:\out", false)]
    [InlineData("/tmp/pm-out", false)]
    [InlineData(@"relative\out", false)]
    [InlineData(@"\\tmp\pm-out", true)]
    [InlineData(@"%PM_OUT%\tiff", true)]
    public void OutputFolderMustBeAWritableUncPath(string folder, bool valid)
    {
        Support.FreshDriverData();
        // This must be set before validating. FreshDriverData never resets it, so it stays set for
        // later tests.
        Environment.SetEnvironmentVariable("PM_OUT", @"\\tmp\pm-out");
        bool result = true;
        // result starts true, so a false can only come from the method. The OK reply closes the
        // refusal message, and texts counts those messages: 0 when the path is valid, 1 when it is
        // not.
        var texts = Support.Modal(() => result = PrinterNativeApi.ValidateOutputDirectory("Output folder", ref folder), Support.Reply(DialogResult.OK));
        Assert.Equal(valid, result);
        Assert.Equal(valid ? 0 : 1, texts.Count);
    }

    [Fact]
    public void SchedulerButtonRegistersTheDriverAndReloads()
    {
        string data = Support.FreshDriverData();
        using (SettingsForm form = Support.OpenSettingsForm())
        {
            // NotSame compares references, so the reload has to build a new profile object, not
            // refill the old one.
            PrinterNativeApi.PrinterProfile before = form.CurrentProfile;
            Support.Click(Support.Page<SettingsPanel2>(form), "btnRegisterDriver");
            // register.log is written by the helper program that FreshDriverData puts first on
            // PATH.
            Assert.Contains("BlackIce PDF", File.ReadAllText(Path.Combine(data, "register.log")));
            Assert.NotSame(before, form.CurrentProfile);
        }
    }

    [Fact]
    public void DefaultProfilePageAppliesTheChosenProfile()
    {
        string data = Support.FreshDriverData();
        using (SettingsForm form = Support.OpenSettingsForm())
        {
            SettingsPanel page = Support.Page<SettingsPanel>(form);
            ComboBox profiles = Support.Get<ComboBox>(page, "profileComboBox");
            Assert.Equal("Office PDF", profiles.Text);
            // Selecting the item alone must update the notes and the change description, before
            // any Apply.
            profiles.SelectedItem = "Archive TIFF";
            Assert.StartsWith("Black and white", Support.Get<TextBox>(page, "notesTextBox").Text);
            // EndsWith also pins the closing quote and the trailing "\n" of the description.
            Assert.EndsWith("\"Archive TIFF\"\n", ((IConfigurable)page).GetChangeDescription());
            Apply(form);
            Assert.Equal("Archive TIFF", File.ReadAllText(Path.Combine(data, "printers", "BlackIce PDF", "last-profile.txt")).Trim());
            // "200" comes from the Archive TIFF profile in the fresh data, so applying a profile
            // writes its settings too.
            Assert.Equal("200", Support.Setting(data, "BlackIce PDF", "XDPI"));
        }
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void EmailPageStoresTheSmtpDialogsSettings(bool sendInEmail)
    {
        string data = Support.FreshDriverData();
        using (SettingsForm form = Support.OpenSettingsForm())
        {
            // Index 3 is clicked at y = 3 * 40 + 20 = 140 (see ClickSidebarItem).
            Support.ClickSidebarItem(form, 3);
            ConfigurationPanel page = Support.Page<ConfigurationPanel>(form);
            Support.Get<TextBox>(page, "toTextBox").Text = "archive@example.com";
            // Later runs the steps once the dialog's own loop is running. Single then means saving
            // closes the dialog without any further message box.
            var texts = Support.Modal(() => Support.Click(page, "smtpSettingsButton"), Support.Later(dialog =>
            {
                Assert.Equal("smtp.example.com", Support.Get<TextBox>(dialog, "priSvcTb").Text);
                Support.Get<TextBox>(dialog, "priSvcTb").Text = "mail.example.org";
                Support.Get<TextBox>(dialog, "priPortTb").Text = "2525";
                Support.Get<TextBox>(dialog, "priTsmpsAdrTb").Text = "scanner@example.org";
                Support.Click(dialog, "priSaveBtn");
            }));
            Assert.Single(texts);
            Support.Get<TextBox>(page, "logDirTextBox").Text = @"\\tmp\pm-out\debug\";
            Support.Get<CheckBox>(page, "sendInEmailCheckBox").Checked = sendInEmail;
            Support.Get<TextBox>(page, "bodyTextBox").Text = new string('b', 1100);
            Apply(form);
            Assert.Equal(1100, Support.Get<TextBox>(page, "bodyTextBox").Text.Length);
            Assert.Equal(sendInEmail ? "1" : "0", Support.Setting(data, "BlackIce PDF", "SendInEmail"));
            Assert.Equal(@"\\tmp\pm-out\debug\", Support.Setting(data, "BlackIce PDF", "EmailLogDir"));
            Assert.Equal("archive@example.com", Support.Setting(data, "BlackIce PDF", "EmailTo"));
            Assert.Equal("mail.example.org", Support.Setting(data, "BlackIce PDF", "SMTPServerName"));
            Assert.Equal("2525", Support.Setting(data, "BlackIce PDF", "SMTPServerPort"));
            Assert.Equal("scanner@example.org", Support.Setting(data, "BlackIce PDF", "SMTPSenderEmail"));
        }
    }

    [Fact]
    public void SmtpDialogRefusesBadInput()
    {
        Support.FreshDriverData();
        using (ConnectionForm dialog = new ConnectionForm())
        {
            dialog.Printer = new PrinterNativeApi.PrinterProfile("BlackIce PDF");
            dialog.SmtpSettings.ServerName = "smtp.example.com";
            dialog.SmtpSettings.UserName = "user";
            dialog.SmtpSettings.SenderEmail = "sender@example.com";
            dialog.SmtpSettings.Password = "secret";
            dialog.Show();
            TextBox port = Support.Get<TextBox>(dialog, "priPortTb");
            TextBox sender = Support.Get<TextBox>(dialog, "priTsmpsAdrTb");
            TextBox confirm = Support.Get<TextBox>(dialog, "priPwdAckTb");
            List<string> texts = new List<string>();
            // Each save fixes the previous bad field and breaks one new one, so every refusal
            // shows one message, in the order port, sender, confirmation. 70000 is above 65535.
            port.Text = "70000";
            texts.AddRange(Support.Modal(() => Support.Click(dialog, "priSaveBtn"), Support.Reply(DialogResult.OK)));
            port.Text = "25";
            sender.Text = "not an address";
            texts.AddRange(Support.Modal(() => Support.Click(dialog, "priSaveBtn"), Support.Reply(DialogResult.OK)));
            sender.Text = "sender@example.com";
            confirm.Text = "other";
            texts.AddRange(Support.Modal(() => Support.Click(dialog, "priSaveBtn"), Support.Reply(DialogResult.OK)));
            Assert.Equal(new[] { "Номер порта должен быть от 1 до 65535.", "Адрес сервера должен быть адресом электронной почты.", "Пароли не совпадают." }, texts);
            // None means no refusal closed the dialog.
            Assert.Equal(DialogResult.None, dialog.DialogResult);
            Assert.Equal("sender@example.com", dialog.SmtpSettings.SenderEmail);
        }
    }

    [Fact]
    public void SmtpDialogBoxesStandBesideTheirCaptions()
    {
        Support.FreshDriverData();
        using (ConnectionForm dialog = new ConnectionForm())
        {
            dialog.Printer = new PrinterNativeApi.PrinterProfile("BlackIce PDF");
            dialog.Show();
            // Each caption must occur exactly once (Single). Its Top is 0 to 10 pixels below its
            // box's Top.
            var boxes = new Dictionary<string, string> { { "Сервис:", "priSvcTb" }, { "Порт:", "priPortTb" }, { "Пользователь:", "priUsrTb" },
                { "Пароль:", "priPwdTb" }, { "Подтверж:", "priPwdAckTb" }, { "Сервер 1С ТСМПС:", "priTsmpsAdrTb" } };
            foreach (var caption in boxes)
            {
                Label label = dialog.Controls.OfType<Label>().Single(control => control.Text == caption.Key);
                Assert.InRange(label.Top - Support.Get<TextBox>(dialog, caption.Value).Top, 0, 10);
            }
        }
    }

    /// <summary>
    /// The dialog is filled through Later, so this runs inside its modal loop. btnOk is pressed
    /// last, after both fields are set.
    /// </summary>
    private static Action<Form> FillConnection(string name, string address)
    {
        return Support.Later(dialog =>
        {
            Support.Get<TextBox>(dialog, "txtName").Text = name;
            Support.Get<TextBox>(dialog, "txtAddress").Text = address;
            Support.Click(dialog, "btnOk");
        });
    }

    [Fact]
    public void FtpConnectionsAreAddedEditedAndDeleted()
    {
        string data = Support.FreshDriverData();
        using (SettingsForm form = Support.OpenSettingsForm())
        {
            Support.ClickSidebarItem(form, 5);
            ItemSelectionPanel page = Support.Page<ItemSelectionPanel>(form);
            ListBox connections = Support.Get<ListBox>(page, "connections_list");
            List<Form> dialogs = new List<Form>();
            // Combined with + this forms a multicast delegate: keep records the dialog, then
            // FillConnection answers it.
            Action<Form> keep = dialogs.Add;

            Support.Modal(() => Support.Click(page, "add_button"), keep + FillConnection("Test FTP", "ftp.test.example"));
            Assert.Contains("Test FTP", connections.Items.Cast<string>());
            // The fresh data already has two connections, so the new one is number 3. Its port
            // defaults to 21 when txtPort is left alone.
            Assert.Equal("Test FTP", Support.Setting(data, "BlackIce PDF", "FTP.3.Name"));
            Assert.Equal("21", Support.Setting(data, "BlackIce PDF", "FTP.3.Port"));

            connections.SelectedItem = "Test FTP";
            Support.Modal(() => Support.Click(page, "edit_button"), keep + FillConnection("Test FTP", "ftp2.test.example"));
            Assert.Equal("ftp2.test.example", Support.Setting(data, "BlackIce PDF", "FTP.3.Address"));
            // Dialogs shown modally are not disposed on close, so the page itself has to dispose
            // both the add and the edit dialog.
            Assert.True(dialogs.Count == 2 && dialogs.All(dialog => dialog.IsDisposed));

            connections.SelectedItem = "Test FTP";
            // Delete asks for confirmation. Yes removes the FTP.3 keys at once, with no Apply.
            Support.Modal(() => Support.Click(page, "delete_button"), Support.Reply(DialogResult.Yes));
            Assert.DoesNotContain("Test FTP", connections.Items.Cast<string>());
            Assert.Null(Support.Setting(data, "BlackIce PDF", "FTP.3.Name"));

            CheckBox upload = Support.Get<CheckBox>(page, "enable_checkbox");
            upload.Checked = false;
            ((IConfigurable)page).ResetToSaved();
            Assert.True(upload.Checked);

            connections.SelectedItem = "Backup FTPS";
            Apply(form);
            // With the fresh data, Backup FTPS is stored as "2".
            Assert.Equal("2", Support.Setting(data, "BlackIce PDF", "FTPSelected"));

            // Add and delete write straight to the settings, so afterwards the page reports no
            // pending changes, even with the list empty.
            foreach (string name in new[] { "Office FTP", "Backup FTPS" })
            {
                connections.SelectedItem = name;
                Support.Modal(() => Support.Click(page, "delete_button"), Support.Reply(DialogResult.Yes));
            }
            Assert.False(((IConfigurable)page).HasChanges());
            Support.Modal(() => Support.Click(page, "add_button"), FillConnection("Test FTP", "ftp.test.example"));
            Assert.False(((IConfigurable)page).HasChanges());
        }
    }

    [Fact]
    public void FtpConnectionDialogRefusesBadInput()
    {
        Support.FreshDriverData();
        // Shown modelessly, the dialog's fields can be set directly. A refused OK leaves
        // DialogResult at None.
        using (SettingsForm2 dialog = new SettingsForm2(new PrinterNativeApi.PrinterProfile("BlackIce PDF")))
        {
            dialog.Show();
            TextBox port = Support.Get<TextBox>(dialog, "txtPort");
            Support.Get<TextBox>(dialog, "txtAddress").Text = "ftp.test.example";
            List<string> texts = new List<string>();
            // An empty name and a name already in use ("Office FTP" in the fresh data) are each
            // refused.
            foreach (string name in new[] { "", "Office FTP" })
            {
                Support.Get<TextBox>(dialog, "txtName").Text = name;
                texts.AddRange(Support.Modal(() => Support.Click(dialog, "btnOk"), Support.Reply(DialogResult.OK)));
            }
            Support.Get<TextBox>(dialog, "txtName").Text = "New FTP";
            port.Text = "0";
            texts.AddRange(Support.Modal(() => Support.Click(dialog, "btnOk"), Support.Reply(DialogResult.OK)));
            // Three refusals with three different texts: each rule has its own message.
            Assert.Equal(3, texts.Distinct().Count());
            Assert.Equal(DialogResult.None, dialog.DialogResult);
        }
    }

    [Fact]
    public void FtpConnectionTestRunsTheDriversFtpProgram()
    {
        string data = Support.FreshDriverData();
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        // A background thread does not keep the process alive. The non-ASCII password checks that
        // it reaches the server intact.
        new Thread(() => ServeFtpLogins(listener, "ftp-secret", "пароль")) { IsBackground = true }.Start();
        using (SettingsForm form = Support.OpenSettingsForm())
        {
            Support.ClickSidebarItem(form, 5);
            ItemSelectionPanel page = Support.Page<ItemSelectionPanel>(form);
            Support.Get<ListBox>(page, "connections_list").SelectedItem = "Office FTP";
            List<string> texts = new List<string>();
            // null leaves the stored password untouched, and the first round must still log in
            // with it. Each round opens two modal windows, the edit dialog and then the result
            // message. So texts holds the dialog at even indexes and the results at 1, 3 and 5.
            foreach (string password in new[] { null, "wrong-secret", "пароль" })
                texts.AddRange(Support.Modal(() => Support.Click(page, "edit_button"), Support.Later(dialog =>
                {
                    Support.Get<TextBox>(dialog, "txtAddress").Text = "127.0.0.1";
                    Support.Get<TextBox>(dialog, "txtPort").Text = ((IPEndPoint)listener.LocalEndpoint).Port.ToString();
                    if (password != null)
                        Support.Get<TextBox>(dialog, "txtPassword").Text = Support.Get<TextBox>(dialog, "txtPassword2").Text = password;
                    Support.Click(dialog, "btnTest");
                    // Cancel after the test, so a typed password is never saved and the next round
                    // starts from the stored data.
                    dialog.DialogResult = DialogResult.Cancel;
                }), Support.Reply(DialogResult.OK)));
            // Stop makes the blocked AcceptTcpClient throw SocketException, which ends the server
            // thread.
            listener.Stop();
            Assert.Equal("The connection test was successful.", texts[1]);
            // A refused login is reported as error code 4.
            Assert.Equal("The connection test failed. Error code: 4", texts[3]);
            Assert.Equal("The connection test was successful.", texts[5]);
            // helpers.log holds the helper's arguments. The settings key path has to include the
            // printer name.
            Assert.Contains("Software\\PrinterManager\\FTP\\BlackIce PDF", File.ReadAllText(Path.Combine(data, "helpers.log")));
        }
    }

    /// <summary>A plain FTP endpoint: greets, and accepts a login with one of the given passwords.</summary>
    private static void ServeFtpLogins(TcpListener listener, params string[] passwords)
    {
        try
        {
            // One login per connection: greeting, USER line (ignored), then PASS.
            while (true)
                using (TcpClient client = listener.AcceptTcpClient())
                using (StreamReader reader = new StreamReader(client.GetStream()))
                using (StreamWriter writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
                {
                    writer.WriteLine("220 ready");
                    reader.ReadLine();
                    writer.WriteLine("331 password please");
                    string login = reader.ReadLine();
                    // The whole line must be exactly "PASS " plus one of the passwords.
                    writer.WriteLine(passwords.Any(password => login == "PASS " + password) ? "230 logged in" : "530 login refused");
                }
        }
        catch (SocketException)
        {
        }
    }

    [Fact]
    public void PrintingTipsLinkStartsTheDriversProgram()
    {
        string data = Support.FreshDriverData();
        using (SettingsForm form = Support.OpenSettingsForm())
        {
            LinkLabel link = Support.Get<LinkLabel>(Support.Page<SettingsPanel2>(form), "lkbPrintingTips");
            // LinkLabel has no PerformClick, so the handler is called through reflection.
            Support.Call(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
            string log = Path.Combine(data, "helpers.log");
            // The program is started without waiting for it. Poll for up to 50 × 100 ms = 5 s
            // until the log names it.
            for (int i = 0; i < 50 && !(File.Exists(log) && File.ReadAllText(log).Contains("ScriptPDFtoFile")); i++)
                Thread.Sleep(100);
            Assert.Contains("ScriptPDFtoFile", File.ReadAllText(log));
            // Following the link must not close the settings window.
            Assert.False(form.IsDisposed);
        }
    }

    [Fact]
    public void SharePointPageStoresServer()
    {
        string data = Support.FreshDriverData();
        using (SettingsForm form = Support.OpenSettingsForm())
        {
            SecurityPage page = Support.Page<SecurityPage>(form);
            Assert.Equal("sharepoint.example.com", Support.Get<TextBox>(page, "serverTextBox").Text);
            Support.Get<TextBox>(page, "serverTextBox").Text = "sp.example.org";
            Support.Get<CheckBox>(page, "silentCheckBox").Checked = true;
            Apply(form);
            Assert.Equal("sp.example.org", Support.Setting(data, "BlackIce PDF", "SharePointServer"));
            Assert.Equal("1", Support.Setting(data, "BlackIce PDF", "SharePointSilent"));
        }
    }

    [Fact]
    public void OcrPageStoresLanguagesAndArea()
    {
        string data = Support.FreshDriverData();
        using (SettingsForm form = Support.OpenSettingsForm())
        {
            NetworkPage page = Support.Page<NetworkPage>(form);
            Support.Get<TextBox>(page, "languagesTextBox").Text = "English,French";
            Support.Get<NumericUpDown>(page, "areaWidthNumericUpDown").Value = 120;
            Apply(form);
            Assert.Equal("English,French", Support.Setting(data, "BlackIce PDF", "OCRLanguages"));
            Assert.Equal("120", Support.Setting(data, "BlackIce PDF", "OCRAreaWidth"));
        }
    }

    [Fact]
    public void BarcodePageStoresValueAndSource()
    {
        string data = Support.FreshDriverData();
        using (SettingsForm form = Support.OpenSettingsForm())
        {
            DatabasePage page = Support.Page<DatabasePage>(form);
            Assert.Equal("EAN-13", Support.Get<TextBox>(page, "barcodeTypeTextBox").Text);
            Support.Get<TextBox>(page, "barcodeValueTextBox").Text = "5901234123457";
            // Index 0 is stored as "0" in settings.txt and also written into BlackIceDEVMODE.ini.
            Support.Get<ComboBox>(page, "valueSourceComboBox").SelectedIndex = 0;
            Apply(form);
            Assert.Equal("5901234123457", Support.Setting(data, "BlackIce PDF", "BarcodeValue"));
            Assert.Equal("0", Support.Setting(data, "BlackIce PDF", "BarcodeValueSource"));
            Assert.Contains("BARCODEVALUESOURCE=0", File.ReadAllText(Path.Combine(data, "printers", "BlackIce PDF", "BlackIceDEVMODE.ini")));
        }
    }

    [Fact]
    public void AgentPrintersAreAddedRenamedAndDeleted()
    {
        string data = Support.FreshDriverData();
        string agents = Path.Combine(data, "agents.txt");
        using (SettingsForm form = Support.OpenSettingsForm())
        {
            // Index 7 is clicked at y = 7 * 40 + 20 = 300.
            Support.ClickSidebarItem(form, 7);
            ShortcutsPage page = Support.Page<ShortcutsPage>(form);
            ListBox list = Support.Get<ListBox>(page, "agentPrintersListBox");
            TextBox name = Support.Get<TextBox>(page, "nameTextBox");

            name.Text = "Test Agent";
            Support.Click(page, "addButton");
            // One line per agent: name, driver and printer, separated by tabs.
            Assert.Contains("Test Agent\tBlackIce PDF Driver\tBlackIce PDF", File.ReadAllText(agents));
            Assert.Contains("Test Agent", list.Items.Cast<string>());

            list.SelectedItem = "Test Agent";
            name.Text = "Renamed Agent";
            Support.Click(page, "renameButton");
            Assert.Contains("Renamed Agent", list.Items.Cast<string>());
            // Renaming rewrites the agent's line, so the old name is gone from the file.
            Assert.DoesNotContain("Test Agent", File.ReadAllText(agents));

            list.SelectedItem = "Renamed Agent";
            Support.Modal(() => Support.Click(page, "deleteButton"), Support.Reply(DialogResult.Yes));
            Assert.DoesNotContain("Renamed Agent", File.ReadAllText(agents));

            // This add is refused with exactly one message, and the list stays at two entries.
            // Agent edits are written at once and never enable Apply.
            name.Text = "Accounting PDF";
            var texts = Support.Modal(() => Support.Click(page, "addButton"), Support.Reply(DialogResult.OK));
            Assert.Single(texts);
            Assert.Equal(2, list.Items.Count);
            Assert.False(Support.Get<Button>(form, "applyButton").Enabled);
        }
    }

    [Fact]
    public void SummaryPageShowsTheChosenPrinter()
    {
        Support.FreshDriverData();
        using (SettingsForm form = Support.OpenSettingsForm())
        {
            ListView summary = Support.Get<ListView>(Support.Page<BackupPage>(form), "summaryListView");
            Assert.Contains(summary.Items.Cast<ListViewItem>(), row => row.SubItems[1].Text == "BlackIce PDF Driver");
            // Changing the printer reloads the summary without Apply.
            Support.Get<ComboBox>(form, "printerComboBox").SelectedItem = "BlackIce TIFF";
            Assert.Contains(summary.Items.Cast<ListViewItem>(), row => row.SubItems[1].Text == "BlackIce TIFF Driver");
        }
    }

    [Fact]
    public void DebugLoggingPageStoresTheSwitch()
    {
        string data = Support.FreshDriverData();
        using (SettingsForm form = Support.OpenSettingsForm())
        {
            // The fresh data has debug logging on, so unchecking it is a change.
            Support.Get<CheckBox>(Support.Page<AdvancedPage>(form), "debugLoggingCheckBox").Checked = false;
            Apply(form);
            Assert.Equal("0", Support.Setting(data, "BlackIce PDF", "DebugLogging"));
        }
    }

    [Fact]
    public void PagesRefuseInvalidValues()
    {
        Support.FreshDriverData();
        using (SettingsForm form = Support.OpenSettingsForm())
        {
            // Each page gets one bad value. Its CanApply must then return false and show exactly
            // one message. The page name is the failure text.
            Support.Get<TextBox>(Support.Page<SecurityPage>(form), "logFileTextBox").Text = @"\\tmp\pm-out\missing.log";
            Support.Get<TextBox>(Support.Page<NetworkPage>(form), "outputDirTextBox").Text = @"C:\ocr";
            Support.Get<TextBox>(Support.Page<DatabasePage>(form), "barcodeValueTextBox").Text = "ABC";
            Support.Get<TextBox>(Support.Page<AdvancedPage>(form), "logDirTextBox").Text = "/tmp/pm-out/debug";
            foreach (IConfigurable page in new IConfigurable[] { Support.Page<SecurityPage>(form), Support.Page<NetworkPage>(form), Support.Page<DatabasePage>(form), Support.Page<AdvancedPage>(form) })
            {
                bool result = true;
                var texts = Support.Modal(() => result = page.CanApply(), Support.Reply(DialogResult.OK));
                Assert.False(result, page.GetType().Name);
                Assert.Single(texts);
            }
        }
    }
}
