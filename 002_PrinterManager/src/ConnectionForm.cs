using System;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Text.RegularExpressions;

/// <summary>
/// Формы настройки прокси-сервера печати
/// </summary>
public sealed partial class ConnectionForm : Form
{
    public PrinterNativeApi.DocumentOptions Profile;

    public PrinterNativeApi.PrinterProfile Client;

    /// <summary>
    /// Инициализация
    /// </summary>
    public ConnectionForm()
    {
        Profile = new PrinterNativeApi.DocumentOptions();
        InitializeComponent();
    }

    // Handles the load event.

    private void OnFormLoad(object sender, EventArgs e)
    {
        PrinterNativeApi.SetNumericTextBox(priPortTb);
        priSvcTb.Text = Profile.Title;
        priPortTb.Text = Profile.Percentage.ToString();
        priTsmpsAdrTb.Text = Profile.Prefix;
        priUsrTb.Text = Profile.Suffix;
        priPwdTb.Text = Profile.Template;
        priPwdAckTb.Text = Profile.Template;
        priSrvChk.Checked = Profile.IsEnabled;

        priTsmpsAdrTb.Enabled = (Client.GetDriverVersion() >= 1440);
    }

    // Validates the input.

    private Boolean ValidateInput()
    {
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

        Int32 portNumber = -1;

        try
        {
            portNumber = Int32.Parse(priPortTb.Text);
        }
        catch
        {
            portNumber = -1;
        }

        if (portNumber < 1 || portNumber > 65535)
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

        if (Client.GetDriverVersion() >= 1440)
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

        Int32 port = 25;

        try
        {
            port = Int32.Parse(priPortTb.Text);
        }
        catch
        {
            port = 25;
        }

        if (port > 65535)
        {
            port = 25;
        }

        Profile.Title = priSvcTb.Text;
        Profile.Percentage = port;
        Profile.Prefix = priTsmpsAdrTb.Text;
        Profile.Suffix = priUsrTb.Text;
        Profile.Template = priPwdTb.Text;
        Profile.IsEnabled = priSrvChk.Checked;

        DialogResult = DialogResult.OK;
        Close();
    }

    // Escapes quotes and trailing backslashes for a quoted command-line argument.

    private static String EscapeArgument(String value)
    {
        if (String.IsNullOrEmpty(value))
        {
            return String.Empty;
        }

        value = Regex.Replace(value, @"(\\*)""", @"$1$1\""");
        return Regex.Replace(value, @"(\\+)$", @"$1$1");
    }

    // Executes the setup.

    private Boolean RunSetup()
    {
        EventWaitHandle mutex = null;

        try
        {
            mutex = new EventWaitHandle(
                            false,
                            EventResetMode.AutoReset,
                            Constants.ProxyPrintingMutex);

            String program = PrinterNativeApi.GetEmailProgramFileText(Client.GetDevModeHandle());

            if (program == String.Empty)
            {
                MessageBox.Show(
                      Resources.ProxyPrintingForm_ProxyMissing,
                      Constants.msgBoxCaption,
                      MessageBoxButtons.OK,
                      MessageBoxIcon.Warning);

                return false;
            }

            program = Environment.ExpandEnvironmentVariables(program.Replace(
                        @"%PM_CONTEXTPATH%",
                        Constants.ContextPath).Replace(
                        @"$(PM_CONTEXTPATH)",
                        Constants.ContextPath));

            String args = String.Empty;

            args += (Char)0x22 + EscapeArgument(priSvcTb.Text) + (Char)0x22 + " ";
            args += (Char)0x22 + priPortTb.Text + (Char)0x22 + " ";

            args += (Char)0x22 + EscapeArgument(priUsrTb.Text) + (Char)0x22 + " ";
            args += (Char)0x22 + EscapeArgument(priPwdTb.Text) + (Char)0x22 + " ";

            args += (Char)0x22 + (priSrvChk.Checked ? @"true" : @"false") + (Char)0x22 + " ";

            if (Client.GetDriverVersion() >= 1440)
            {
                args += (Char)0x22 + EscapeArgument(priTsmpsAdrTb.Text) + (Char)0x22 + " ";
            }

            Process.Start(program, args);

            mutex.WaitOne(Timeout.Infinite);

            return true;
        }
        catch (Exception ex)
        {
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
            if (mutex != null)
            {
                mutex.Close();
            }
        }
    }

    // Handles the check event.

    private void OnExecuteClick(object sender, EventArgs e)
    {
        if (!ValidateInput())
        {
            return;
        }

        RunSetup();
    }
}
