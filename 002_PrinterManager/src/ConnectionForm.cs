/*
 * Edits a PrinterNativeApi.DocumentOptions record (server, port, sender address, user, password
 * and a checkbox flag) and can also launch an external setup program with the same values.
 * OnFormLoad copies SmtpSettings into the controls, and OnSaveClick copies them back only after
 * ValidateInput passes, then closes with OK. OnExecuteClick validates and calls RunSetup, which
 * starts the program with quoted arguments and blocks until a named event is set. Printer is read
 * here but never assigned, so the caller supplies it before the form loads.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Net;
using System.Text.RegularExpressions;

/// <summary>
/// Формы настройки прокси-сервера печати
/// </summary>
public sealed partial class ConnectionForm : Form
{
    /// <summary>
    /// Holds the edited values after the dialog closes with OK; Cancel leaves it as it was.
    /// </summary>
    public PrinterNativeApi.DocumentOptions SmtpSettings;

    public PrinterNativeApi.PrinterProfile Printer;

    /// <summary>
    /// Инициализация
    /// </summary>
    public ConnectionForm()
    {
        // Created before any controls exist, so OnFormLoad has defaults to show if the caller
        // never replaces it.
        SmtpSettings = new PrinterNativeApi.DocumentOptions();
        InitializeComponent();
    }

    // Handles the load event.

    private void OnFormLoad(object sender, EventArgs e)
    {
        PrinterNativeApi.SetNumericTextBox(priPortTb);
        priSvcTb.Text = SmtpSettings.ServerName;
        priPortTb.Text = SmtpSettings.Port.ToString();
        priTsmpsAdrTb.Text = SmtpSettings.SenderEmail;
        priUsrTb.Text = SmtpSettings.UserName;
        priPwdTb.Text = SmtpSettings.Password;
        priPwdAckTb.Text = SmtpSettings.Password;
        priSrvChk.Checked = SmtpSettings.UseSsl;

        // The same version threshold of 1440 gates validation of this field and its argument in
        // RunSetup, so the three checks must change together.
        priTsmpsAdrTb.Enabled = (Printer.GetDriverVersion() >= 1440);
    }

    // Validates the input.

    private Boolean ValidateInput()
    {
        // Checks run in field order and stop at the first failure, showing a message and focusing
        // the offending box; only a full pass returns true.
        if (priSvcTb.Text == String.Empty)
        {
            MessageBox.Show(
                   Resources.ProxyPrintingForm_TypeService,
                   Constants.msgBoxCaption,
                   MessageBoxButtons.OK,
                   MessageBoxIcon.Information);
            priSvcTb.Focus();
            return false;
        }

        if (priPortTb.Text == String.Empty)
        {
            MessageBox.Show(
                  Resources.ProxyPrintingForm_TypeListenPort,
                  Constants.msgBoxCaption,
                  MessageBoxButtons.OK,
                  MessageBoxIcon.Information);
            priPortTb.Focus();
            return false;
        }

        // A parse failure, such as non-digits or a value beyond Int32, maps to -1, so one range
        // check rejects it together with 0 and anything above 65535: "70000" fails, "8080" passes.
        Int32 portNumber = -1;

        try
        {
            portNumber = Int32.Parse(priPortTb.Text);
        }
        catch
        {
            portNumber = -1;
        }

        if (portNumber < 1 || portNumber > IPEndPoint.MaxPort)
        {
            MessageBox.Show(
                  Resources.ProxyPrintingForm_BadListenPortNumber,
                  Constants.msgBoxCaption,
                  MessageBoxButtons.OK,
                  MessageBoxIcon.Information);
            priPortTb.Focus();
            return false;
        }

        if (priUsrTb.Text == String.Empty)
        {
            MessageBox.Show(
                  Resources.ProxyPrintingForm_TypeLogin,
                  Constants.msgBoxCaption,
                  MessageBoxButtons.OK,
                  MessageBoxIcon.Information);
            priUsrTb.Focus();
            return false;
        }

        // The sender address is required and format-checked only when its field is enabled.
        if (Printer.GetDriverVersion() >= 1440)
        {
            if (priTsmpsAdrTb.Text == String.Empty)
            {
                MessageBox.Show(
                      Resources.ProxyPrintingForm_TypeServer,
                      Constants.msgBoxCaption,
                      MessageBoxButtons.OK,
                      MessageBoxIcon.Information);
                priTsmpsAdrTb.Focus();
                return false;
            }

            if (!PrinterNativeApi.IsValidEmailAddress(priTsmpsAdrTb.Text))
            {
                MessageBox.Show(
                      Resources.ProxyPrintingForm_BadServerName,
                      Constants.msgBoxCaption,
                      MessageBoxButtons.OK,
                      MessageBoxIcon.Information);
                priTsmpsAdrTb.Focus();
                return false;
            }
        }

        if (priPwdTb.Text == String.Empty)
        {
            MessageBox.Show(
                  Resources.ProxyPrintingForm_TypePassword,
                  Constants.msgBoxCaption,
                  MessageBoxButtons.OK,
                  MessageBoxIcon.Information);
            priPwdTb.Focus();
            return false;
        }

        // A mismatch puts focus on the first password box, not on the confirmation box.
        if (priPwdTb.Text != priPwdAckTb.Text)
        {
            MessageBox.Show(
                  Resources.ProxyPrintingForm_EqualPasswords,
                  Constants.msgBoxCaption,
                  MessageBoxButtons.OK,
                  MessageBoxIcon.Information);
            priPwdTb.Focus();
            return false;
        }

        return true;
    }

    // Handles the save event.

    private void OnSaveClick(object sender, EventArgs e)
    {
        if (!ValidateInput())
        {
            return;
        }

        // The text is parsed again; ValidateInput has already confirmed it lies in 1..65535.
        Int32 port = 25;

        try
        {
            port = Int32.Parse(priPortTb.Text);
        }
        catch
        {
            port = 25;
        }

        if (port > IPEndPoint.MaxPort)
        {
            port = 25;
        }

        // SmtpSettings is written only here, after a successful validation.
        SmtpSettings.ServerName = priSvcTb.Text;
        SmtpSettings.Port = port;
        SmtpSettings.SenderEmail = priTsmpsAdrTb.Text;
        SmtpSettings.UserName = priUsrTb.Text;
        SmtpSettings.Password = priPwdTb.Text;
        SmtpSettings.UseSsl = priSrvChk.Checked;

        DialogResult = DialogResult.OK;
        Close();
    }

    // Escapes quotes and trailing backslashes for a quoted command-line argument.

    private static String EscapeArgument(String value)
    {
        // Null or empty input becomes an empty quoted argument "".
        if (String.IsNullOrEmpty(value))
        {
            return String.Empty;
        }

        // Backslashes before a quote are doubled and the quote escaped, so a\"b becomes a\\\"b;
        // trailing backslashes are doubled so the closing quote added by RunSetup stays unescaped,
        // so dir\ becomes dir\\.
        value = Regex.Replace(value, @"(\\*)""", @"$1$1\""");
        return Regex.Replace(value, @"(\\+)$", @"$1$1");
    }

    // Executes the setup.

    private Boolean RunSetup()
    {
        EventWaitHandle doneEvent = null;

        try
        {
            // An auto-reset, initially unset event opened or created under a shared name; another
            // process must set it, or the wait below never returns.
            doneEvent = new EventWaitHandle(
                            false,
                            EventResetMode.AutoReset,
                            Constants.ProxyPrintingMutex);

            // An empty path from the printer's device mode means no program is configured, so
            // setup stops with a warning.
            String program = PrinterNativeApi.GetEmailProgramFileText(Printer.GetDevModeHandle());

            if (program == String.Empty)
            {
                MessageBox.Show(
                      Resources.ProxyPrintingForm_ProxyMissing,
                      Constants.msgBoxCaption,
                      MessageBoxButtons.OK,
                      MessageBoxIcon.Warning);

                return false;
            }

            // Both placeholder forms are replaced with Constants.ContextPath before the remaining
            // environment variables are expanded.
            program = Environment.ExpandEnvironmentVariables(program.Replace(
                        @"%PM_CONTEXTPATH%",
                        Constants.ContextPath).Replace(
                        @"$(PM_CONTEXTPATH)",
                        Constants.ContextPath));

            String args = String.Empty;

            // Argument order is service, port, user, password, "true"/"false", then the sender
            // address for newer drivers; the port goes unescaped because validation has already
            // parsed it as a number.
            args += '"' + EscapeArgument(priSvcTb.Text) + '"' + " ";
            args += '"' + priPortTb.Text + '"' + " ";

            args += '"' + EscapeArgument(priUsrTb.Text) + '"' + " ";
            args += '"' + EscapeArgument(priPwdTb.Text) + '"' + " ";

            args += '"' + (priSrvChk.Checked ? @"true" : @"false") + '"' + " ";

            if (Printer.GetDriverVersion() >= 1440)
            {
                args += '"' + EscapeArgument(priTsmpsAdrTb.Text) + '"' + " ";
            }

            Process.Start(program, args);

            // The wait has no timeout and runs on the UI thread, so the dialog stays unresponsive
            // until the event is set.
            doneEvent.WaitOne(Timeout.Infinite);

            return true;
        }
        catch (Exception ex)
        {
            // Any failure, including event creation or process start, is reported with the
            // exception text and yields false.
            MessageBox.Show(
                Resources.ProxyPrintingForm_ExecutionError +
                ex.Message,
                Constants.msgBoxCaption,
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning);

            return false;
        }
        finally
        {
            // Releases the event handle on every path, including the early return for a missing
            // program.
            if (doneEvent != null)
            {
                doneEvent.Close();
            }
        }
    }

    // Handles the execute event.

    private void OnExecuteClick(object sender, EventArgs e)
    {
        if (!ValidateInput())
        {
            return;
        }

        // The form stays open and SmtpSettings is not changed; the result of RunSetup is not used.
        RunSetup();
    }
}
