/*
 * Edits one FTP upload connection that belongs to a printer profile, using PrinterNativeApi calls
 * against the profile's DEVMODE handle for every read and write. A constructor either starts from
 * field defaults for a new connection or looks the connection up by name and copies each stored
 * setting into the private fields; RefreshUI then pushes those fields into the controls once. From
 * then on the controls, not the fields, hold the current values: OnBeforeSave checks them,
 * SaveConnection writes them back, and TestConnection hands them to an external program through a
 * temporary registry key. Both OK and Test run the validation first, so neither acts on unchecked
 * input.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using PrinterProfile = PrinterNativeApi.PrinterProfile;

/// <summary>
/// Fixed-size dialog with three tabs; Enter triggers OK, and Escape triggers Cancel, whose
/// DialogResult closes the form without saving anything.
/// </summary>
public sealed class SettingsForm2 : Form
{
	#region 变量定义
	private PrinterProfile profile;		// 打印机配置
	/// <summary>
	/// Zero is treated as a connection not yet stored; it becomes non-zero after the name lookup in
	/// the second constructor or after SaveConnection adds the connection, which switches later
	/// saves from adding to renaming and updating.
	/// </summary>
	private int connectionId;
	private string connectionName = string.Empty;
	private string address = string.Empty;
	private int securityMode;
	/// <summary>
	/// Initial port for a new connection; like the other initializers here it only survives in the
	/// one-argument constructor, since the named constructor reloads every field.
	/// </summary>
	private int port = 21;
	private string userName = string.Empty;
	private string password = string.Empty;
	private string remoteDirectory = StringDecoder.DecodeString(-709439694);
	private bool passive;
	/// <summary>
	/// Loaded as true only when the native value equals 1; any other value reads as false, and true
	/// is written back as 1.
	/// </summary>
	private bool trustCertificate;
	private int proxyType;
	private int proxyAuthentication;
	private string proxyAddress = string.Empty;
	private int proxyPort = 1080;
	private string proxyUserName = string.Empty;
	private string proxyPassword = string.Empty;
	private string proxyDomain = string.Empty;
	private bool transferMethod;
	/// <summary>
	/// Expected values are 0, 1, 3 or 5; RefreshUI shows any other value as the option that is
	/// saved as 5.
	/// </summary>
	private int existingFilesAction;
	private bool logging;
	private string logFile = string.Empty;
	private bool showSuccess;
	private bool showError;
	#endregion

	/// <summary>
	/// Container released in Dispose when it is not null.
	/// </summary>
	private IContainer components;
	private TabControl tabOpts;
	private TabPage tabGeneral;
	private TabPage tabProxy;
	private TabPage tabLog;
	private Button btnHelp;
	private Button btnTest;
	private Button btnOk;
	private Button btnCancel;
	private CheckBox chkTrustCertificate;
	private CheckBox chkPassive;
	private TextBox txtRemoteDirectory;
	private TextBox txtPassword2;
	private TextBox txtPassword;
	private TextBox txtUserName;
	private TextBox txtPort;
	private ComboBox cbSecurityMode;
	private TextBox txtAddress;
	private TextBox txtName;
	private Label lblRemoteDirectory;
	private Label lblPassword2;
	private Label lblPassword;
	private Label lblUserName;
	private Label lblPort;
	private Label lblSecurityMode;
	private Label lblAddress;
	private Label lblName;
	private TextBox txtProxyDomain;
	private TextBox txtProxyPassword2;
	private TextBox txtProxyPassword;
	private TextBox txtProxyUserName;
	private TextBox txtProxyPort;
	private TextBox txtProxyAddress;
	private ComboBox cbProxyAuthentication;
	private Label lblProxyAuthentication;
	private ComboBox cbProxyType;
	private Label lblProxyDomain;
	private Label lblProxyPassword2;
	private Label lblProxyPassword;
	private Label lblProxyUserName;
	private Label lblProxyPort;
	private Label lblProxyAddress;
	private Label lblProxyType;
	private GroupBox grpLogFile;
	private Button btnLogFile;
	private TextBox txtLogFile;
	private Label lblLogFile;
	private CheckBox chkLogging;
	private GroupBox grpExistingFiles;
	private RadioButton rbExistingFiles5;
	private RadioButton rbExistingFiles3;
	private RadioButton rbExistingFiles1;
	private RadioButton rbExistingFiles0;
	private CheckBox chkTransferMethod;
	private CheckBox chkShowError;
	private CheckBox chkShowSuccess;

	/// <summary>
	/// Starts a new connection from the field initializers; connectionId stays 0, so OnBeforeSave
	/// checks the name for duplicates and SaveConnection adds the connection.
	/// </summary>
	public SettingsForm2(PrinterProfile profile)
	{
		InitializeComponent();
		this.profile = profile;
		RefreshUI();
	}

	public SettingsForm2(PrinterProfile profile, string name)
	{
		InitializeComponent();
		this.profile = profile;
		// The id found here is used for every read below; if the lookup returns 0, saving later
		// treats the dialog as a new connection.
		connectionId = PrinterNativeApi.GetFTPConnectionByName(profile.GetDevModeHandle(), name);
		connectionName = name;
		address = PrinterNativeApi.GetFtpAddressText(profile.GetDevModeHandle(), connectionId);
		securityMode = PrinterNativeApi.GetFtpSecurityModeValue(profile.GetDevModeHandle(), connectionId);
		port = PrinterNativeApi.GetFtpPortValue(profile.GetDevModeHandle(), connectionId);
		userName = PrinterNativeApi.GetFtpUserNameText(profile.GetDevModeHandle(), connectionId);
		password = PrinterNativeApi.GetFtpPasswordText(profile.GetDevModeHandle(), connectionId);
		remoteDirectory = PrinterNativeApi.GetFtpRemoteDirectoryText(profile.GetDevModeHandle(), connectionId);
		passive = PrinterNativeApi.IsFTPPassive(profile.GetDevModeHandle(), connectionId);
		trustCertificate = PrinterNativeApi.GetFtpTrustCertificateValue(profile.GetDevModeHandle(), connectionId) == 1;
		proxyType = PrinterNativeApi.GetFtpProxyTypeValue(profile.GetDevModeHandle(), connectionId);
		proxyAuthentication = PrinterNativeApi.GetFtpProxyAuthenticationValue(profile.GetDevModeHandle(), connectionId);
		proxyAddress = PrinterNativeApi.GetFtpProxyAddressText(profile.GetDevModeHandle(), connectionId);
		proxyPort = PrinterNativeApi.GetFtpProxyPortValue(profile.GetDevModeHandle(), connectionId);
		proxyUserName = PrinterNativeApi.GetFtpProxyUserNameText(profile.GetDevModeHandle(), connectionId);
		proxyPassword = PrinterNativeApi.GetFtpProxyPasswordText(profile.GetDevModeHandle(), connectionId);
		proxyDomain = PrinterNativeApi.GetFtpProxyDomainText(profile.GetDevModeHandle(), connectionId);
		transferMethod = PrinterNativeApi.GetFtpTransferMethodValue(profile.GetDevModeHandle(), connectionId) == 1;
		existingFilesAction = PrinterNativeApi.GetFtpExistingFilesActionValue(profile.GetDevModeHandle(), connectionId);
		logging = PrinterNativeApi.IsFTPLogging(profile.GetDevModeHandle(), connectionId);
		logFile = PrinterNativeApi.GetFtpLogFileText(profile.GetDevModeHandle(), connectionId);
		showSuccess = PrinterNativeApi.IsFTPShowSuccessEnabled(profile.GetDevModeHandle(), connectionId);
		showError = PrinterNativeApi.IsFTPShowErrorEnabled(profile.GetDevModeHandle(), connectionId);
		RefreshUI();
	}

	/// <summary>
	/// Only enables or disables controls from the current selections and never changes their
	/// values. Security mode 0 allows passive only, modes 1 and 2 allow passive and certificate
	/// trust, and mode 3 disables both. Any proxy type other than 0 enables the proxy fields, while
	/// authentication is selectable only with type 4. The log path controls follow the logging
	/// check box.
	/// </summary>
	private void UpdateControls()
	{
		switch (cbSecurityMode.SelectedIndex)
		{
			case 0:
				chkPassive.Enabled = true;
				chkTrustCertificate.Enabled = false;
				break;
			case 1:
				chkPassive.Enabled = true;
				chkTrustCertificate.Enabled = true;
				break;
			case 2:
				chkPassive.Enabled = true;
				chkTrustCertificate.Enabled = true;
				break;
			case 3:
				chkPassive.Enabled = false;
				chkTrustCertificate.Enabled = false;
				break;
		}
		cbProxyAuthentication.Enabled = cbProxyType.SelectedIndex == 4;
		bool useProxy = cbProxyType.SelectedIndex != 0;
		txtProxyAddress.Enabled = useProxy;
		txtProxyPort.Enabled = useProxy;
		txtProxyUserName.Enabled = useProxy;
		txtProxyPassword.Enabled = useProxy;
		txtProxyPassword2.Enabled = useProxy;
		txtProxyDomain.Enabled = useProxy;
		txtLogFile.Enabled = chkLogging.Checked;
		btnLogFile.Enabled = chkLogging.Checked;
	}

	private void RefreshUI()
	{
		txtName.Text = connectionName;

		txtAddress.Text = address;

		// Changing the index raises OnChangeSecurityMode, which overwrites txtPort with a default
		// for that mode; the stored port is assigned on the next line, after that event, so the
		// stored value wins.
		cbSecurityMode.SelectedIndex = securityMode;

		txtPort.Text = port.ToString();

		txtUserName.Text = userName;

		txtPassword.Text = password;
		txtPassword2.Text = password;

		txtRemoteDirectory.Text = remoteDirectory;

		chkPassive.Checked = passive;
		chkTrustCertificate.Checked = trustCertificate;

		// Same ordering as the security mode: OnChangeProxyType may put a default into
		// txtProxyPort, and the stored proxy port assigned a few lines below replaces it.
		cbProxyType.SelectedIndex = proxyType;
		cbProxyAuthentication.SelectedIndex = proxyAuthentication;

		txtProxyAddress.Text = proxyAddress;
		txtProxyPort.Text = proxyPort.ToString();
		txtProxyUserName.Text = proxyUserName;
		txtProxyPassword.Text = proxyPassword;
		txtProxyPassword2.Text = proxyPassword;
		txtProxyDomain.Text = proxyDomain;

		chkTransferMethod.Checked = transferMethod;

		// Example: a stored action of 3 checks rbExistingFiles3, while 2 or 7 fall to the default
		// and check rbExistingFiles5.
		switch (existingFilesAction)
		{
			case 0:
				rbExistingFiles0.Checked = true;
				break;
			case 1:
				rbExistingFiles1.Checked = true;
				break;
			case 3:
				rbExistingFiles3.Checked = true;
				break;
			default:
				rbExistingFiles5.Checked = true;
				break;
		}

		chkLogging.Checked = logging;
		txtLogFile.Text = logFile;

		chkShowSuccess.Checked = showSuccess;
		chkShowError.Checked = showError;

		// Called explicitly because the combo and check box events fire only when a value actually
		// changes; with logging stored as false, for instance, no CheckedChanged occurs and the
		// log path controls would stay enabled.
		UpdateControls();
	}

	/// <summary>
	/// Checks the controls in a fixed order and stops at the first failure, showing a message,
	/// switching to the tab that holds the field (0 general, 1 proxy, 2 log) and focusing it.
	/// Returns true only when every check passes.
	/// </summary>
	private bool OnBeforeSave()
	{
		if (txtName.Text.Trim() == string.Empty)
		{
			MessageBox.Show(StringDecoder.DecodeString(-709438632),
				StringDecoder.DecodeString(-709432023), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			tabOpts.SelectedIndex = 0;
			txtName.Focus();
			return false;
		}

		// Duplicate names are rejected only for a new connection; an existing connection keeps its
		// id whatever name it is given.
		if (connectionId == 0 && PrinterNativeApi.GetFTPConnectionByName(profile.GetDevModeHandle(), txtName.Text) != 0)
		{
			MessageBox.Show(StringDecoder.DecodeString(-709438552), StringDecoder.DecodeString(-709432023),
				MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			tabOpts.SelectedIndex = 0;
			txtName.Focus();
			return false;
		}

		if (txtAddress.Text.Trim() == string.Empty)
		{
			MessageBox.Show(StringDecoder.DecodeString(-709438502), StringDecoder.DecodeString(-709432023),
				MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			tabOpts.SelectedIndex = 0;
			txtAddress.Focus();
			return false;
		}

		// Accepts 1 through IPEndPoint.MaxPort (65535). Empty or non-numeric text makes int.Parse
		// throw and becomes -1, so "", "0" and "70000" are all rejected while "21" passes.
		int portNumber = -1;
		try { portNumber = int.Parse(txtPort.Text); }
		catch { portNumber = -1; }
		if (portNumber < 1 || portNumber > IPEndPoint.MaxPort)
		{
			MessageBox.Show(StringDecoder.DecodeString(-709439466), StringDecoder.DecodeString(-709432023),
				MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			tabOpts.SelectedIndex = 0;
			txtPort.Focus();
			return false;
		}

		if (txtPassword.Text != txtPassword2.Text)
		{
			MessageBox.Show(StringDecoder.DecodeString(-709439399), StringDecoder.DecodeString(-709432023),
				MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			tabOpts.SelectedIndex = 0;
			txtPassword.Focus();
			return false;
		}

		// Proxy fields are validated only when a proxy type other than 0 is chosen, matching when
		// UpdateControls enables them and when SaveConnection writes them.
		if (cbProxyType.SelectedIndex != 0)
		{
			if (txtProxyAddress.Text.Trim() == string.Empty)
			{
				MessageBox.Show(StringDecoder.DecodeString(-709439326), StringDecoder.DecodeString(-709432023),
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				tabOpts.SelectedIndex = 1;
				txtProxyAddress.Focus();
				return false;
			}

			portNumber = -1;
			try { portNumber = int.Parse(txtProxyPort.Text); }
			catch { portNumber = -1; }
			if (portNumber < 1 || portNumber > IPEndPoint.MaxPort)
			{
				MessageBox.Show(StringDecoder.DecodeString(-709439466), StringDecoder.DecodeString(-709432023),
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				tabOpts.SelectedIndex = 1;
				txtProxyPort.Focus();
				return false;
			}

			if (txtProxyPassword.Text != txtProxyPassword2.Text)
			{
				MessageBox.Show(StringDecoder.DecodeString(-709439240), StringDecoder.DecodeString(-709432023),
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				tabOpts.SelectedIndex = 1;
				txtProxyPassword.Focus();
				return false;
			}
		}

		if (chkLogging.Checked)
		{
			string logFilePath = txtLogFile.Text;
			// The path is passed by reference and may come back altered; on failure this method
			// shows no message of its own, it only moves to the log tab.
			if (!PrinterNativeApi.ValidateWritableFilePath(ref logFilePath))
			{
				tabOpts.SelectedIndex = 2;
				txtLogFile.Focus();
				return false;
			}
			// Writes the returned path back so that SaveConnection and TestConnection use it.
			txtLogFile.Text = logFilePath;
		}

		return true;
	}

	/// <summary>
	/// Writes every control value through the native setters for connectionId. OnOk calls it only
	/// after OnBeforeSave has passed, so from there the parse fallbacks below are not reached.
	/// </summary>
	private void SaveConnection()
	{
		// Adding stores the new id in connectionId, so a second save from this dialog would rename
		// and update instead of adding again.
		if (connectionId == 0)
			connectionId = PrinterNativeApi.AddFTPConnection(profile.GetDevModeHandle(), txtName.Text);
		else
			PrinterNativeApi.SetFTPConnectionName(profile.GetDevModeHandle(), connectionId, txtName.Text);
		PrinterNativeApi.SetFTPAddress(profile.GetDevModeHandle(), connectionId, txtAddress.Text);
		PrinterNativeApi.SetFTPSecurityMode(profile.GetDevModeHandle(), connectionId, cbSecurityMode.SelectedIndex);
		int value = 0;
		try { value = int.Parse(txtPort.Text); }
		catch { value = 21; }
		PrinterNativeApi.SetFTPPort(profile.GetDevModeHandle(), connectionId, value);
		PrinterNativeApi.SetFTPUserName(profile.GetDevModeHandle(), connectionId, txtUserName.Text);
		PrinterNativeApi.SetFTPPassword(profile.GetDevModeHandle(), connectionId, txtPassword.Text);
		PrinterNativeApi.SetFTPRemoteDirectory(profile.GetDevModeHandle(), connectionId, txtRemoteDirectory.Text);
		PrinterNativeApi.SetFTPPassive(profile.GetDevModeHandle(), connectionId, chkPassive.Checked);
		PrinterNativeApi.SetFTPTrustCertificate(profile.GetDevModeHandle(), connectionId, chkTrustCertificate.Checked ? 1 : 0);
		PrinterNativeApi.SetFTPProxyType(profile.GetDevModeHandle(), connectionId, cbProxyType.SelectedIndex);
		// With proxy type 0 only the type is written; the stored proxy address, port, credentials
		// and domain keep their previous values.
		if (cbProxyType.SelectedIndex != 0)
		{
			PrinterNativeApi.SetFTPProxyAuthentication(profile.GetDevModeHandle(), connectionId, cbProxyAuthentication.SelectedIndex);
			PrinterNativeApi.SetFTPProxyAddress(profile.GetDevModeHandle(), connectionId, txtProxyAddress.Text);
			try { value = int.Parse(txtProxyPort.Text); }
			catch { value = 21; }
			PrinterNativeApi.SetFTPProxyPort(profile.GetDevModeHandle(), connectionId, value);
			PrinterNativeApi.SetFTPProxyUserName(profile.GetDevModeHandle(), connectionId, txtProxyUserName.Text);
			PrinterNativeApi.SetFTPProxyPassword(profile.GetDevModeHandle(), connectionId, txtProxyPassword.Text);
			PrinterNativeApi.SetFTPProxyDomain(profile.GetDevModeHandle(), connectionId, txtProxyDomain.Text);
		}
		PrinterNativeApi.SetFTPTransferMethod(profile.GetDevModeHandle(), connectionId, chkTransferMethod.Checked ? 1 : 0);
		// Maps the checked radio button to 0, 1, 3 or 5, the same codes RefreshUI reads.
		if (rbExistingFiles0.Checked)
			PrinterNativeApi.SetFTPExistingFilesAction(profile.GetDevModeHandle(), connectionId, 0);
		else if (rbExistingFiles1.Checked)
			PrinterNativeApi.SetFTPExistingFilesAction(profile.GetDevModeHandle(), connectionId, 1);
		else if (rbExistingFiles3.Checked)
			PrinterNativeApi.SetFTPExistingFilesAction(profile.GetDevModeHandle(), connectionId, 3);
		else if (rbExistingFiles5.Checked)
			PrinterNativeApi.SetFTPExistingFilesAction(profile.GetDevModeHandle(), connectionId, 5);
		PrinterNativeApi.SetFTPLogging(profile.GetDevModeHandle(), connectionId, chkLogging.Checked);
		// The log path is written only while logging is on, so turning logging off leaves the
		// previous path stored.
		if (chkLogging.Checked)
		{
			PrinterNativeApi.SetFTPLogFile(profile.GetDevModeHandle(), connectionId, txtLogFile.Text);
		}
		PrinterNativeApi.SetFTPShowSuccess(profile.GetDevModeHandle(), connectionId, chkShowSuccess.Checked);
		PrinterNativeApi.SetFTPShowError(profile.GetDevModeHandle(), connectionId, chkShowError.Checked);
	}

	/// <summary>
	/// Runs when the form loads and applies the native numeric-only setting to both port boxes.
	/// </summary>
	private void OnFormLoad(object sender, EventArgs e)
	{
		PrinterNativeApi.SetNumericTextBox(txtPort);
		PrinterNativeApi.SetNumericTextBox(txtProxyPort);
	}

	/// <summary>
	/// Looks for the help file in a directory derived from the executing assembly's CodeBase, after
	/// dropping the first six characters of that directory string, and opens a fixed topic. A
	/// missing file produces a message naming the path it tried; any exception is reported rather
	/// than thrown.
	/// </summary>
	private void OnHelp(object sender, EventArgs e)
	{
		try
		{
			string file = Path.Combine(Path.GetDirectoryName(
				Assembly.GetExecutingAssembly().CodeBase).Remove(0, 6), StringDecoder.DecodeString(-709438263));
			if (!File.Exists(file))
			{
				MessageBox.Show(StringDecoder.DecodeString(-709438183) + file,
					StringDecoder.DecodeString(-709432023), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			file = StringDecoder.DecodeString(-709438085) + file;
			Help.ShowHelp(this, file, HelpNavigator.Topic, StringDecoder.DecodeString(-709437981));
		}
		catch (Exception ex)
		{
			MessageBox.Show(StringDecoder.DecodeString(-709438860) + ex.Message,
				StringDecoder.DecodeString(-709432023), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}

	}

	/// <summary>
	/// Puts a default port into the proxy port box: types 1 to 3 share one value, type 4 has its
	/// own, and type 0 leaves the text as it is. It then refreshes which proxy controls are
	/// enabled.
	/// </summary>
	private void OnChangeProxyType(object sender, EventArgs e)
	{
		switch (cbProxyType.SelectedIndex)
		{
			case 1:
				txtProxyPort.Text = StringDecoder.DecodeString(-709439184);
				break;
			case 2:
				txtProxyPort.Text = StringDecoder.DecodeString(-709439184);
				break;
			case 3:
				txtProxyPort.Text = StringDecoder.DecodeString(-709439184);
				break;
			case 4:
				txtProxyPort.Text = StringDecoder.DecodeString(-709439195);
				break;
		}
		UpdateControls();
	}

	/// <summary>
	/// Same pattern for the server port: modes 1 and 2 share a default, while 0 and 3 each have
	/// their own. Because RefreshUI sets the mode before the port, this replaces a stored port only
	/// when the user changes the mode.
	/// </summary>
	private void OnChangeSecurityMode(object sender, EventArgs e)
	{
		switch (cbSecurityMode.SelectedIndex)
		{
			case 0:
				txtPort.Text = StringDecoder.DecodeString(-709439186);
				break;
			case 1:
				txtPort.Text = StringDecoder.DecodeString(-709439215);
				break;
			case 2:
				txtPort.Text = StringDecoder.DecodeString(-709439215);
				break;
			case 3:
				txtPort.Text = StringDecoder.DecodeString(-709439205);
				break;
		}
		UpdateControls();
	}

	/// <summary>
	/// Saving happens only after validation succeeds; on failure the dialog stays open on the field
	/// that failed.
	/// </summary>
	private void OnOk(object sender, EventArgs e)
	{
		if (!OnBeforeSave())
			return;
		SaveConnection();
		this.DialogResult = DialogResult.OK;
		this.Close();
	}

	/// <summary>
	/// Tests the settings as currently entered, without saving them. It writes each value into a
	/// per-call registry key under the current user, starts the configured program with that key
	/// path as its argument, waits up to 60 seconds and reports the outcome in a message box.
	/// Returns false only when no program is configured or an exception occurs; a failed or
	/// timed-out test still returns true.
	/// </summary>
	private bool TestConnection()
	{
		string keyRoot = StringDecoder.DecodeString(-709439230);
		string printerName = profile.GetPrinterName();
		string separator = StringDecoder.DecodeString(-709439125);
		string keyPath;
		RegistryKey sk = null;
		Process p = null;
		// A fresh GUID makes each test key unique, so two tests for the same printer never share
		// or overwrite a key.
		keyPath = keyRoot + printerName + separator + Guid.NewGuid().ToString();
		try
		{
			string program = PrinterNativeApi.GetFtpProgramFileText(profile.GetDevModeHandle());
			if (program == string.Empty)
			{
				MessageBox.Show(StringDecoder.DecodeString(-709439167), StringDecoder.DecodeString(-709432023),
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}
			// Two substrings are each replaced with the same third string, then environment
			// variables such as %TEMP% are expanded; the remote directory and log path below go
			// through the same rewriting.
			program = Environment.ExpandEnvironmentVariables(program.Replace(
				StringDecoder.DecodeString(-709439752), StringDecoder.DecodeString(-709439766)).Replace(
				StringDecoder.DecodeString(-709439773), StringDecoder.DecodeString(-709439766)));

			sk = Registry.CurrentUser.CreateSubKey(keyPath);
			sk.SetValue(StringDecoder.DecodeString(-709438989), txtName.Text);
			sk.SetValue(StringDecoder.DecodeString(-709438999), txtAddress.Text);
			sk.SetValue(StringDecoder.DecodeString(-709439036), cbSecurityMode.SelectedIndex.ToString());
			sk.SetValue(StringDecoder.DecodeString(-709448144), txtPort.Text);
			sk.SetValue(StringDecoder.DecodeString(-709448155), txtUserName.Text);
			// Passwords are passed through EncodeHexText before being stored in the key; the other
			// texts are stored as typed.
			sk.SetValue(StringDecoder.DecodeString(-709448172), PrinterNativeApi.EncodeHexText(txtPassword.Text));
			sk.SetValue(StringDecoder.DecodeString(-709448187), Environment.ExpandEnvironmentVariables(
				txtRemoteDirectory.Text.Replace(
				StringDecoder.DecodeString(-709439752), StringDecoder.DecodeString(-709439766)).Replace(
				StringDecoder.DecodeString(-709439773), StringDecoder.DecodeString(-709439766))));
			sk.SetValue(StringDecoder.DecodeString(-709448078), chkPassive.Checked ?
				StringDecoder.DecodeString(-709433092) : StringDecoder.DecodeString(-709433100));
			sk.SetValue(StringDecoder.DecodeString(-709448083), txtProxyAddress.Text);
			sk.SetValue(StringDecoder.DecodeString(-709448122), cbProxyType.SelectedIndex.ToString());
			sk.SetValue(StringDecoder.DecodeString(-709448015), txtProxyPort.Text);
			sk.SetValue(StringDecoder.DecodeString(-709448032), txtProxyUserName.Text);
			sk.SetValue(StringDecoder.DecodeString(-709448034), PrinterNativeApi.EncodeHexText(txtProxyPassword.Text));
			sk.SetValue(StringDecoder.DecodeString(-709447952), cbProxyAuthentication.SelectedIndex.ToString());
			sk.SetValue(StringDecoder.DecodeString(-709447979), txtProxyDomain.Text);
			sk.SetValue(StringDecoder.DecodeString(-709447994), chkTrustCertificate.Checked ?
				1.ToString() : 0.ToString());
			sk.SetValue(StringDecoder.DecodeString(-709447880), chkTransferMethod.Checked ? 1.ToString() : 0.ToString());
			if (rbExistingFiles0.Checked)
				sk.SetValue(StringDecoder.DecodeString(-709447914), 0.ToString());
			else if (rbExistingFiles1.Checked)
				sk.SetValue(StringDecoder.DecodeString(-709447914), 1.ToString());
			else if (rbExistingFiles3.Checked)
				sk.SetValue(StringDecoder.DecodeString(-709447914), 3.ToString());
			else if (rbExistingFiles5.Checked)
				sk.SetValue(StringDecoder.DecodeString(-709447914), 5.ToString());
			sk.SetValue(StringDecoder.DecodeString(-709447817), chkLogging.Checked ?
				StringDecoder.DecodeString(-709433092) : StringDecoder.DecodeString(-709433100));
			sk.SetValue(StringDecoder.DecodeString(-709447835), Environment.ExpandEnvironmentVariables(
				txtLogFile.Text.Replace(
				StringDecoder.DecodeString(-709439752), StringDecoder.DecodeString(-709439766)).Replace(
				StringDecoder.DecodeString(-709439773), StringDecoder.DecodeString(-709439766))));
			sk.SetValue(StringDecoder.DecodeString(-709447829), chkShowSuccess.Checked ?
				StringDecoder.DecodeString(-709433092) : StringDecoder.DecodeString(-709433100));
			sk.SetValue(StringDecoder.DecodeString(-709447868), chkShowError.Checked ?
				StringDecoder.DecodeString(-709433092) : StringDecoder.DecodeString(-709433100));
			// The last value starts empty; the program may fill it with a result text, which is
			// read back after it exits.
			sk.SetValue(StringDecoder.DecodeString(-709447753), StringDecoder.DecodeString(-709433092));
			sk.SetValue(StringDecoder.DecodeString(-709447763), string.Empty);

			#region 创建进程并等待其结束
			// The key path is wrapped on both sides by the same string before being passed as the
			// command line.
			p = Process.Start(program, StringDecoder.DecodeString(-709439686) + keyPath + StringDecoder.DecodeString(-709439686));

			if (p.WaitForExit(60000))
			{
				// The low 16 bits hold the result code; for code 9 the high 16 bits carry a server
				// reply code. Example: an exit code of 34734089 (530 × 65536 + 9) gives exitCode 9
				// and replyCode 530.
				int exitCode = p.ExitCode & 65535;
				int replyCode = 0;
				if (exitCode == 9)
					replyCode = p.ExitCode >> 16;

				if (exitCode == 0)
				{
					MessageBox.Show(StringDecoder.DecodeString(-709447783), StringDecoder.DecodeString(-709432023),
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					// A result text written by the program takes precedence over the numeric
					// codes.
					string resultText = (string)sk.GetValue(StringDecoder.DecodeString(-709447763));
					if (resultText != string.Empty)
					{
						MessageBox.Show(resultText, StringDecoder.DecodeString(-709432023), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
					else
					{
						// replyCode stays 0 for any exit code other than 9, so those cases show
						// the exit code itself; replies 430 and 530 share one message, and other
						// replies show their number.
						switch (replyCode)
						{
							case 0:
								MessageBox.Show(StringDecoder.DecodeString(-709447729) + exitCode.ToString(),
									StringDecoder.DecodeString(-709432023), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								break;
							case 430:
							case 530:
								MessageBox.Show(StringDecoder.DecodeString(-709447709), StringDecoder.DecodeString(-709432023),
									MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								break;
							default:
								MessageBox.Show(StringDecoder.DecodeString(-709448687) + replyCode.ToString(),
									StringDecoder.DecodeString(-709432023), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								break;
						}
					}
				}
			}
			else
			{
				// On timeout the process is killed before the finally block deletes its key.
				p.Kill();
				p.Close();
				MessageBox.Show(StringDecoder.DecodeString(-709448600), StringDecoder.DecodeString(-709432023),
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			#endregion
		}
		catch (Exception ex)
		{
			MessageBox.Show(StringDecoder.DecodeString(-709448638) + ex.Message,
				StringDecoder.DecodeString(-709432023), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return false;
		}
		finally
		{
			// Cleanup runs on every path, including the early return; the key is deleted even
			// after a failure, and any error during cleanup, such as deleting a key that was never
			// created, is ignored.
			try
			{
				if (p != null)
					p.Close();
				if (sk != null)
					sk.Close();
				Registry.CurrentUser.DeleteSubKey(keyPath);
			}
			catch { }
		}
		return true;
	}

	/// <summary>
	/// Uses the same validation as OK, so the test never sees input that saving would reject; the
	/// result of TestConnection is ignored.
	/// </summary>
	private void OnTest(object sender, EventArgs e)
	{
		if (!OnBeforeSave())
			return;
		TestConnection();
	}

	private void OnFileOpen(object sender, EventArgs e)
	{
		// A save dialog lets the user name a log file that does not exist yet; the path is only
		// copied into the box and is checked later, on OK or Test.
		SaveFileDialog sfd = new SaveFileDialog();
		sfd.Filter = StringDecoder.DecodeString(-709448571);
		if (sfd.ShowDialog() == DialogResult.OK)
		{
			txtLogFile.Text = sfd.FileName;
		}
	}

	/// <summary>
	/// Keeps the log path controls in step with the check box.
	/// </summary>
	private void chkLogging_CheckedChanged(object sender, EventArgs e)
	{
		UpdateControls();
	}

	/// <summary>
	/// Releases the container, if any, before the base Form disposal.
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
	/// Builds the three tab pages and the buttons and hooks the events: security mode and proxy
	/// type changes, the logging check box, the log file, Help, Test and OK buttons, and form Load.
	/// The MaxLength values set here (5 for ports, 64 for passwords, 128 for names and addresses,
	/// 259 for paths) are the length limits the form applies to input.
	/// </summary>
	private void InitializeComponent()
	{
		this.tabOpts = new TabControl();
		this.tabGeneral = new TabPage();
		this.chkTrustCertificate = new CheckBox();
		this.chkPassive = new CheckBox();
		this.txtRemoteDirectory = new TextBox();
		this.txtPassword2 = new TextBox();
		this.txtPassword = new TextBox();
		this.txtUserName = new TextBox();
		this.txtPort = new TextBox();
		this.cbSecurityMode = new ComboBox();
		this.txtAddress = new TextBox();
		this.txtName = new TextBox();
		this.lblRemoteDirectory = new Label();
		this.lblPassword2 = new Label();
		this.lblPassword = new Label();
		this.lblUserName = new Label();
		this.lblPort = new Label();
		this.lblSecurityMode = new Label();
		this.lblAddress = new Label();
		this.lblName = new Label();
		this.tabProxy = new TabPage();
		this.txtProxyDomain = new TextBox();
		this.txtProxyPassword2 = new TextBox();
		this.txtProxyPassword = new TextBox();
		this.txtProxyUserName = new TextBox();
		this.txtProxyPort = new TextBox();
		this.txtProxyAddress = new TextBox();
		this.cbProxyAuthentication = new ComboBox();
		this.lblProxyAuthentication = new Label();
		this.cbProxyType = new ComboBox();
		this.lblProxyDomain = new Label();
		this.lblProxyPassword2 = new Label();
		this.lblProxyPassword = new Label();
		this.lblProxyUserName = new Label();
		this.lblProxyPort = new Label();
		this.lblProxyAddress = new Label();
		this.lblProxyType = new Label();
		this.tabLog = new TabPage();
		this.chkShowError = new CheckBox();
		this.chkShowSuccess = new CheckBox();
		this.grpLogFile = new GroupBox();
		this.btnLogFile = new Button();
		this.txtLogFile = new TextBox();
		this.lblLogFile = new Label();
		this.chkLogging = new CheckBox();
		this.grpExistingFiles = new GroupBox();
		this.rbExistingFiles5 = new RadioButton();
		this.rbExistingFiles3 = new RadioButton();
		this.rbExistingFiles1 = new RadioButton();
		this.rbExistingFiles0 = new RadioButton();
		this.chkTransferMethod = new CheckBox();
		this.btnHelp = new Button();
		this.btnTest = new Button();
		this.btnOk = new Button();
		this.btnCancel = new Button();
		this.tabOpts.SuspendLayout();
		this.tabGeneral.SuspendLayout();
		this.tabProxy.SuspendLayout();
		this.tabLog.SuspendLayout();
		this.grpLogFile.SuspendLayout();
		this.grpExistingFiles.SuspendLayout();
		this.SuspendLayout();
		// 
		// tabOpts
		// 
		this.tabOpts.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.tabOpts.Controls.Add(this.tabGeneral);
		this.tabOpts.Controls.Add(this.tabProxy);
		this.tabOpts.Controls.Add(this.tabLog);
		this.tabOpts.Location = new Point(12, 12);
		this.tabOpts.Name = StringDecoder.DecodeString(-709448494);
		this.tabOpts.SelectedIndex = 0;
		this.tabOpts.Size = new Size(451, 377);
		this.tabOpts.TabIndex = 0;
		// 
		// tabGeneral
		// 
		this.tabGeneral.Controls.Add(this.chkTrustCertificate);
		this.tabGeneral.Controls.Add(this.chkPassive);
		this.tabGeneral.Controls.Add(this.txtRemoteDirectory);
		this.tabGeneral.Controls.Add(this.txtPassword2);
		this.tabGeneral.Controls.Add(this.txtPassword);
		this.tabGeneral.Controls.Add(this.txtUserName);
		this.tabGeneral.Controls.Add(this.txtPort);
		this.tabGeneral.Controls.Add(this.cbSecurityMode);
		this.tabGeneral.Controls.Add(this.txtAddress);
		this.tabGeneral.Controls.Add(this.txtName);
		this.tabGeneral.Controls.Add(this.lblRemoteDirectory);
		this.tabGeneral.Controls.Add(this.lblPassword2);
		this.tabGeneral.Controls.Add(this.lblPassword);
		this.tabGeneral.Controls.Add(this.lblUserName);
		this.tabGeneral.Controls.Add(this.lblPort);
		this.tabGeneral.Controls.Add(this.lblSecurityMode);
		this.tabGeneral.Controls.Add(this.lblAddress);
		this.tabGeneral.Controls.Add(this.lblName);
		this.tabGeneral.Location = new Point(4, 22);
		this.tabGeneral.Name = StringDecoder.DecodeString(-709448500);
		this.tabGeneral.Padding = new Padding(3);
		this.tabGeneral.Size = new Size(443, 351);
		this.tabGeneral.TabIndex = 0;
		this.tabGeneral.Text = StringDecoder.DecodeString(-709448387);
		this.tabGeneral.UseVisualStyleBackColor = true;
		// 
		// chkTrustCertificate
		// 
		this.chkTrustCertificate.AutoSize = true;
		this.chkTrustCertificate.CheckAlign = ContentAlignment.MiddleRight;
		this.chkTrustCertificate.Location = new Point(62, 265);
		this.chkTrustCertificate.Name = StringDecoder.DecodeString(-709448425);
		this.chkTrustCertificate.Size = new Size(165, 17);
		this.chkTrustCertificate.TabIndex = 17;
		this.chkTrustCertificate.Text = StringDecoder.DecodeString(-709448434);
		this.chkTrustCertificate.UseVisualStyleBackColor = true;
		// 
		// chkPassive
		// 
		this.chkPassive.AutoSize = true;
		this.chkPassive.CheckAlign = ContentAlignment.MiddleRight;
		this.chkPassive.Location = new Point(129, 237);
		this.chkPassive.Name = StringDecoder.DecodeString(-709448363);
		this.chkPassive.Size = new Size(98, 17);
		this.chkPassive.TabIndex = 16;
		this.chkPassive.Text = StringDecoder.DecodeString(-709448380);
		this.chkPassive.UseVisualStyleBackColor = true;
		// 
		// txtRemoteDirectory
		// 
		this.txtRemoteDirectory.Location = new Point(212, 206);
		this.txtRemoteDirectory.MaxLength = 259;
		this.txtRemoteDirectory.Name = StringDecoder.DecodeString(-709448269);
		this.txtRemoteDirectory.Size = new Size(222, 20);
		this.txtRemoteDirectory.TabIndex = 15;
		// 
		// txtPassword2
		// 
		this.txtPassword2.Location = new Point(212, 178);
		this.txtPassword2.MaxLength = 64;
		this.txtPassword2.Name = StringDecoder.DecodeString(-709448275);
		this.txtPassword2.Size = new Size(222, 20);
		this.txtPassword2.TabIndex = 14;
		this.txtPassword2.UseSystemPasswordChar = true;
		// 
		// txtPassword
		// 
		this.txtPassword.Location = new Point(212, 150);
		this.txtPassword.MaxLength = 64;
		this.txtPassword.Name = StringDecoder.DecodeString(-709448289);
		this.txtPassword.Size = new Size(222, 20);
		this.txtPassword.TabIndex = 13;
		this.txtPassword.UseSystemPasswordChar = true;
		// 
		// txtUserName
		// 
		this.txtUserName.Location = new Point(212, 122);
		this.txtUserName.MaxLength = 128;
		this.txtUserName.Name = StringDecoder.DecodeString(-709448306);
		this.txtUserName.Size = new Size(222, 20);
		this.txtUserName.TabIndex = 12;
		// 
		// txtPort
		// 
		this.txtPort.Location = new Point(212, 94);
		this.txtPort.MaxLength = 5;
		this.txtPort.Name = StringDecoder.DecodeString(-709448195);
		this.txtPort.Size = new Size(61, 20);
		this.txtPort.TabIndex = 11;
		// 
		// cbSecurityMode
		// 
		this.cbSecurityMode.DropDownStyle = ComboBoxStyle.DropDownList;
		this.cbSecurityMode.FormattingEnabled = true;
		this.cbSecurityMode.Items.AddRange(new object[] {
			StringDecoder.DecodeString(-709448224),
			StringDecoder.DecodeString(-709448239),
			StringDecoder.DecodeString(-709449182),
			StringDecoder.DecodeString(-709449092)});
		this.cbSecurityMode.Location = new Point(212, 65);
		this.cbSecurityMode.Name = StringDecoder.DecodeString(-709449119);
		this.cbSecurityMode.Size = new Size(222, 21);
		this.cbSecurityMode.TabIndex = 10;
		this.cbSecurityMode.SelectedIndexChanged += new EventHandler(this.OnChangeSecurityMode);
		// 
		// txtAddress
		// 
		this.txtAddress.Location = new Point(212, 37);
		this.txtAddress.MaxLength = 128;
		this.txtAddress.Name = StringDecoder.DecodeString(-709449124);
		this.txtAddress.Size = new Size(222, 20);
		this.txtAddress.TabIndex = 9;
		// 
		// txtName
		// 
		this.txtName.Location = new Point(212, 9);
		this.txtName.MaxLength = 128;
		this.txtName.Name = StringDecoder.DecodeString(-709449140);
		this.txtName.Size = new Size(222, 20);
		this.txtName.TabIndex = 8;
		// 
		// lblRemoteDirectory
		// 
		this.lblRemoteDirectory.AutoSize = true;
		this.lblRemoteDirectory.Location = new Point(31, 209);
		this.lblRemoteDirectory.Name = StringDecoder.DecodeString(-709431399);
		this.lblRemoteDirectory.Size = new Size(175, 13);
		this.lblRemoteDirectory.TabIndex = 7;
		this.lblRemoteDirectory.Text = StringDecoder.DecodeString(-709449051);
		// 
		// lblPassword2
		// 
		this.lblPassword2.AutoSize = true;
		this.lblPassword2.Location = new Point(107, 181);
		this.lblPassword2.Name = StringDecoder.DecodeString(-709431310);
		this.lblPassword2.Size = new Size(99, 13);
		this.lblPassword2.TabIndex = 6;
		this.lblPassword2.Text = StringDecoder.DecodeString(-709449074);
		// 
		// lblPassword
		// 
		this.lblPassword.AutoSize = true;
		this.lblPassword.Location = new Point(150, 153);
		this.lblPassword.Name = StringDecoder.DecodeString(-709431343);
		this.lblPassword.Size = new Size(56, 13);
		this.lblPassword.TabIndex = 5;
		this.lblPassword.Text = StringDecoder.DecodeString(-709448991);
		// 
		// lblUserName
		// 
		this.lblUserName.AutoSize = true;
		this.lblUserName.Location = new Point(139, 125);
		this.lblUserName.Name = StringDecoder.DecodeString(-709432270);
		this.lblUserName.Size = new Size(67, 13);
		this.lblUserName.TabIndex = 4;
		this.lblUserName.Text = StringDecoder.DecodeString(-709449007);
		// 
		// lblPort
		// 
		this.lblPort.AutoSize = true;
		this.lblPort.Location = new Point(138, 97);
		this.lblPort.Name = StringDecoder.DecodeString(-709432278);
		this.lblPort.Size = new Size(68, 13);
		this.lblPort.TabIndex = 3;
		this.lblPort.Text = StringDecoder.DecodeString(-709449021);
		// 
		// lblSecurityMode
		// 
		this.lblSecurityMode.AutoSize = true;
		this.lblSecurityMode.Location = new Point(129, 68);
		this.lblSecurityMode.Name = StringDecoder.DecodeString(-709432201);
		this.lblSecurityMode.Size = new Size(77, 13);
		this.lblSecurityMode.TabIndex = 2;
		this.lblSecurityMode.Text = StringDecoder.DecodeString(-709448900);
		// 
		// lblAddress
		// 
		this.lblAddress.AutoSize = true;
		this.lblAddress.Location = new Point(21, 40);
		this.lblAddress.Name = StringDecoder.DecodeString(-709431499);
		this.lblAddress.Size = new Size(185, 13);
		this.lblAddress.TabIndex = 1;
		this.lblAddress.Text = StringDecoder.DecodeString(-709448917);
		// 
		// lblName
		// 
		this.lblName.AutoSize = true;
		this.lblName.Location = new Point(111, 12);
		this.lblName.Name = StringDecoder.DecodeString(-709432759);
		this.lblName.Size = new Size(95, 13);
		this.lblName.TabIndex = 0;
		this.lblName.Text = StringDecoder.DecodeString(-709448836);
		// 
		// tabProxy
		// 
		this.tabProxy.Controls.Add(this.txtProxyDomain);
		this.tabProxy.Controls.Add(this.txtProxyPassword2);
		this.tabProxy.Controls.Add(this.txtProxyPassword);
		this.tabProxy.Controls.Add(this.txtProxyUserName);
		this.tabProxy.Controls.Add(this.txtProxyPort);
		this.tabProxy.Controls.Add(this.txtProxyAddress);
		this.tabProxy.Controls.Add(this.cbProxyAuthentication);
		this.tabProxy.Controls.Add(this.lblProxyAuthentication);
		this.tabProxy.Controls.Add(this.cbProxyType);
		this.tabProxy.Controls.Add(this.lblProxyDomain);
		this.tabProxy.Controls.Add(this.lblProxyPassword2);
		this.tabProxy.Controls.Add(this.lblProxyPassword);
		this.tabProxy.Controls.Add(this.lblProxyUserName);
		this.tabProxy.Controls.Add(this.lblProxyPort);
		this.tabProxy.Controls.Add(this.lblProxyAddress);
		this.tabProxy.Controls.Add(this.lblProxyType);
		this.tabProxy.Location = new Point(4, 22);
		this.tabProxy.Name = StringDecoder.DecodeString(-709448875);
		this.tabProxy.Padding = new Padding(3);
		this.tabProxy.Size = new Size(443, 351);
		this.tabProxy.TabIndex = 1;
		this.tabProxy.Text = StringDecoder.DecodeString(-709448870);
		this.tabProxy.UseVisualStyleBackColor = true;
		// 
		// txtProxyDomain
		// 
		this.txtProxyDomain.Location = new Point(211, 179);
		this.txtProxyDomain.MaxLength = 128;
		this.txtProxyDomain.Name = StringDecoder.DecodeString(-709448783);
		this.txtProxyDomain.Size = new Size(222, 20);
		this.txtProxyDomain.TabIndex = 15;
		// 
		// txtProxyPassword2
		// 
		this.txtProxyPassword2.Location = new Point(211, 151);
		this.txtProxyPassword2.MaxLength = 64;
		this.txtProxyPassword2.Name = StringDecoder.DecodeString(-709448787);
		this.txtProxyPassword2.Size = new Size(222, 20);
		this.txtProxyPassword2.TabIndex = 14;
		this.txtProxyPassword2.UseSystemPasswordChar = true;
		// 
		// txtProxyPassword
		// 
		this.txtProxyPassword.Location = new Point(211, 123);
		this.txtProxyPassword.MaxLength = 64;
		this.txtProxyPassword.Name = StringDecoder.DecodeString(-709448806);
		this.txtProxyPassword.Size = new Size(222, 20);
		this.txtProxyPassword.TabIndex = 13;
		this.txtProxyPassword.UseSystemPasswordChar = true;
		// 
		// txtProxyUserName
		// 
		this.txtProxyUserName.Location = new Point(211, 95);
		this.txtProxyUserName.MaxLength = 128;
		this.txtProxyUserName.Name = StringDecoder.DecodeString(-709448720);
		this.txtProxyUserName.Size = new Size(222, 20);
		this.txtProxyUserName.TabIndex = 12;
		// 
		// txtProxyPort
		// 
		this.txtProxyPort.Location = new Point(211, 67);
		this.txtProxyPort.MaxLength = 5;
		this.txtProxyPort.Name = StringDecoder.DecodeString(-709448734);
		this.txtProxyPort.Size = new Size(61, 20);
		this.txtProxyPort.TabIndex = 11;
		// 
		// txtProxyAddress
		// 
		this.txtProxyAddress.Location = new Point(211, 39);
		this.txtProxyAddress.MaxLength = 128;
		this.txtProxyAddress.Name = StringDecoder.DecodeString(-709448740);
		this.txtProxyAddress.Size = new Size(222, 20);
		this.txtProxyAddress.TabIndex = 10;
		// 
		// cbProxyAuthentication
		// 
		this.cbProxyAuthentication.DropDownStyle = ComboBoxStyle.DropDownList;
		this.cbProxyAuthentication.FormattingEnabled = true;
		this.cbProxyAuthentication.Items.AddRange(new object[] {
			StringDecoder.DecodeString(-709448757),
			StringDecoder.DecodeString(-709449665)});
		this.cbProxyAuthentication.Location = new Point(357, 10);
		this.cbProxyAuthentication.Name = StringDecoder.DecodeString(-709449696);
		this.cbProxyAuthentication.Size = new Size(76, 21);
		this.cbProxyAuthentication.TabIndex = 9;
		// 
		// lblProxyAuthentication
		// 
		this.lblProxyAuthentication.AutoSize = true;
		this.lblProxyAuthentication.Location = new Point(305, 13);
		this.lblProxyAuthentication.Name = StringDecoder.DecodeString(-709449700);
		this.lblProxyAuthentication.Size = new Size(46, 13);
		this.lblProxyAuthentication.TabIndex = 8;
		this.lblProxyAuthentication.Text = StringDecoder.DecodeString(-709449726);
		// 
		// cbProxyType
		// 
		this.cbProxyType.DropDownStyle = ComboBoxStyle.DropDownList;
		this.cbProxyType.FormattingEnabled = true;
		this.cbProxyType.Items.AddRange(new object[] {
			StringDecoder.DecodeString(-709449616),
			StringDecoder.DecodeString(-709449627),
			StringDecoder.DecodeString(-709449624),
			StringDecoder.DecodeString(-709449634),
			StringDecoder.DecodeString(-709449651)});
		this.cbProxyType.Location = new Point(211, 10);
		this.cbProxyType.Name = StringDecoder.DecodeString(-709449537);
		this.cbProxyType.Size = new Size(88, 21);
		this.cbProxyType.TabIndex = 7;
		this.cbProxyType.SelectedIndexChanged += new EventHandler(this.OnChangeProxyType);
		// 
		// lblProxyDomain
		// 
		this.lblProxyDomain.AutoSize = true;
		this.lblProxyDomain.Location = new Point(159, 182);
		this.lblProxyDomain.Name = StringDecoder.DecodeString(-709449559);
		this.lblProxyDomain.Size = new Size(46, 13);
		this.lblProxyDomain.TabIndex = 6;
		this.lblProxyDomain.Text = StringDecoder.DecodeString(-709449569);
		// 
		// lblProxyPassword2
		// 
		this.lblProxyPassword2.AutoSize = true;
		this.lblProxyPassword2.Location = new Point(106, 154);
		this.lblProxyPassword2.Name = StringDecoder.DecodeString(-709449587);
		this.lblProxyPassword2.Size = new Size(99, 13);
		this.lblProxyPassword2.TabIndex = 5;
		this.lblProxyPassword2.Text = StringDecoder.DecodeString(-709449074);
		// 
		// lblProxyPassword
		// 
		this.lblProxyPassword.AutoSize = true;
		this.lblProxyPassword.Location = new Point(149, 126);
		this.lblProxyPassword.Name = StringDecoder.DecodeString(-709449485);
		this.lblProxyPassword.Size = new Size(56, 13);
		this.lblProxyPassword.TabIndex = 4;
		this.lblProxyPassword.Text = StringDecoder.DecodeString(-709448991);
		// 
		// lblProxyUserName
		// 
		this.lblProxyUserName.AutoSize = true;
		this.lblProxyUserName.Location = new Point(142, 98);
		this.lblProxyUserName.Name = StringDecoder.DecodeString(-709449503);
		this.lblProxyUserName.Size = new Size(63, 13);
		this.lblProxyUserName.TabIndex = 3;
		this.lblProxyUserName.Text = StringDecoder.DecodeString(-709449513);
		// 
		// lblProxyPort
		// 
		this.lblProxyPort.AutoSize = true;
		this.lblProxyPort.Location = new Point(137, 70);
		this.lblProxyPort.Name = StringDecoder.DecodeString(-709449530);
		this.lblProxyPort.Size = new Size(68, 13);
		this.lblProxyPort.TabIndex = 2;
		this.lblProxyPort.Text = StringDecoder.DecodeString(-709449021);
		// 
		// lblProxyAddress
		// 
		this.lblProxyAddress.AutoSize = true;
		this.lblProxyAddress.Location = new Point(14, 42);
		this.lblProxyAddress.Name = StringDecoder.DecodeString(-709449420);
		this.lblProxyAddress.Size = new Size(191, 13);
		this.lblProxyAddress.TabIndex = 1;
		this.lblProxyAddress.Text = StringDecoder.DecodeString(-709449414);
		// 
		// lblProxyType
		// 
		this.lblProxyType.AutoSize = true;
		this.lblProxyType.Location = new Point(142, 13);
		this.lblProxyType.Name = StringDecoder.DecodeString(-709449463);
		this.lblProxyType.Size = new Size(63, 13);
		this.lblProxyType.TabIndex = 0;
		this.lblProxyType.Text = StringDecoder.DecodeString(-709449348);
		// 
		// tabLog
		// 
		this.tabLog.Controls.Add(this.chkShowError);
		this.tabLog.Controls.Add(this.chkShowSuccess);
		this.tabLog.Controls.Add(this.grpLogFile);
		this.tabLog.Controls.Add(this.grpExistingFiles);
		this.tabLog.Controls.Add(this.chkTransferMethod);
		this.tabLog.Location = new Point(4, 22);
		this.tabLog.Name = StringDecoder.DecodeString(-709449362);
		this.tabLog.Padding = new Padding(3);
		this.tabLog.Size = new Size(443, 351);
		this.tabLog.TabIndex = 2;
		this.tabLog.Text = StringDecoder.DecodeString(-709449377);
		this.tabLog.UseVisualStyleBackColor = true;
		// 
		// chkShowError
		// 
		this.chkShowError.AutoSize = true;
		this.chkShowError.Location = new Point(28, 316);
		this.chkShowError.Name = StringDecoder.DecodeString(-709449396);
		this.chkShowError.Size = new Size(187, 17);
		this.chkShowError.TabIndex = 4;
		this.chkShowError.Text = StringDecoder.DecodeString(-709449286);
		this.chkShowError.UseVisualStyleBackColor = true;
		// 
		// chkShowSuccess
		// 
		this.chkShowSuccess.AutoSize = true;
		this.chkShowSuccess.Location = new Point(28, 286);
		this.chkShowSuccess.Name = StringDecoder.DecodeString(-709449341);
		this.chkShowSuccess.Size = new Size(274, 17);
		this.chkShowSuccess.TabIndex = 3;
		this.chkShowSuccess.Text = StringDecoder.DecodeString(-709449221);
		this.chkShowSuccess.UseVisualStyleBackColor = true;
		// 
		// grpLogFile
		// 
		this.grpLogFile.Controls.Add(this.btnLogFile);
		this.grpLogFile.Controls.Add(this.txtLogFile);
		this.grpLogFile.Controls.Add(this.lblLogFile);
		this.grpLogFile.Controls.Add(this.chkLogging);
		this.grpLogFile.Location = new Point(13, 212);
		this.grpLogFile.Name = StringDecoder.DecodeString(-709437324);
		this.grpLogFile.Size = new Size(418, 58);
		this.grpLogFile.TabIndex = 2;
		this.grpLogFile.TabStop = false;
		this.grpLogFile.Text = StringDecoder.DecodeString(-709437699);
		// 
		// btnLogFile
		// 
		this.btnLogFile.Location = new Point(382, 21);
		this.btnLogFile.Name = StringDecoder.DecodeString(-709434097);
		this.btnLogFile.Size = new Size(30, 23);
		this.btnLogFile.TabIndex = 3;
		this.btnLogFile.Text = StringDecoder.DecodeString(-709437758);
		this.btnLogFile.UseVisualStyleBackColor = true;
		this.btnLogFile.Click += new EventHandler(this.OnFileOpen);
		// 
		// txtLogFile
		// 
		this.txtLogFile.Location = new Point(194, 22);
		this.txtLogFile.MaxLength = 259;
		this.txtLogFile.Name = StringDecoder.DecodeString(-709450192);
		this.txtLogFile.Size = new Size(182, 20);
		this.txtLogFile.TabIndex = 2;
		// 
		// lblLogFile
		// 
		this.lblLogFile.AutoSize = true;
		this.lblLogFile.Location = new Point(115, 26);
		this.lblLogFile.Name = StringDecoder.DecodeString(-709450208);
		this.lblLogFile.Size = new Size(73, 13);
		this.lblLogFile.TabIndex = 1;
		this.lblLogFile.Text = StringDecoder.DecodeString(-709450218);
		// 
		// chkLogging
		// 
		this.chkLogging.AutoSize = true;
		this.chkLogging.Location = new Point(15, 25);
		this.chkLogging.Name = StringDecoder.DecodeString(-709450227);
		this.chkLogging.Size = new Size(100, 17);
		this.chkLogging.TabIndex = 0;
		this.chkLogging.Text = StringDecoder.DecodeString(-709450116);
		this.chkLogging.UseVisualStyleBackColor = true;
		this.chkLogging.CheckedChanged += new EventHandler(this.chkLogging_CheckedChanged);
		// 
		// grpExistingFiles
		// 
		this.grpExistingFiles.Controls.Add(this.rbExistingFiles5);
		this.grpExistingFiles.Controls.Add(this.rbExistingFiles3);
		this.grpExistingFiles.Controls.Add(this.rbExistingFiles1);
		this.grpExistingFiles.Controls.Add(this.rbExistingFiles0);
		this.grpExistingFiles.Location = new Point(13, 41);
		this.grpExistingFiles.Name = StringDecoder.DecodeString(-709431538);
		this.grpExistingFiles.Size = new Size(418, 165);
		this.grpExistingFiles.TabIndex = 1;
		this.grpExistingFiles.TabStop = false;
		this.grpExistingFiles.Text = StringDecoder.DecodeString(-709450133);
		// 
		// rbExistingFiles5
		// 
		this.rbExistingFiles5.AutoSize = true;
		this.rbExistingFiles5.Location = new Point(15, 128);
		this.rbExistingFiles5.Name = StringDecoder.DecodeString(-709450168);
		this.rbExistingFiles5.Size = new Size(60, 17);
		this.rbExistingFiles5.TabIndex = 3;
		this.rbExistingFiles5.TabStop = true;
		this.rbExistingFiles5.Text = StringDecoder.DecodeString(-709450049);
		this.rbExistingFiles5.UseVisualStyleBackColor = true;
		// 
		// rbExistingFiles3
		// 
		this.rbExistingFiles3.AutoSize = true;
		this.rbExistingFiles3.Location = new Point(15, 94);
		this.rbExistingFiles3.Name = StringDecoder.DecodeString(-709450068);
		this.rbExistingFiles3.Size = new Size(65, 17);
		this.rbExistingFiles3.TabIndex = 2;
		this.rbExistingFiles3.TabStop = true;
		this.rbExistingFiles3.Text = StringDecoder.DecodeString(-709450083);
		this.rbExistingFiles3.UseVisualStyleBackColor = true;
		// 
		// rbExistingFiles1
		// 
		this.rbExistingFiles1.AutoSize = true;
		this.rbExistingFiles1.Location = new Point(15, 60);
		this.rbExistingFiles1.Name = StringDecoder.DecodeString(-709450112);
		this.rbExistingFiles1.Size = new Size(136, 17);
		this.rbExistingFiles1.TabIndex = 1;
		this.rbExistingFiles1.TabStop = true;
		this.rbExistingFiles1.Text = StringDecoder.DecodeString(-709450011);
		this.rbExistingFiles1.UseVisualStyleBackColor = true;
		// 
		// rbExistingFiles0
		// 
		this.rbExistingFiles0.AutoSize = true;
		this.rbExistingFiles0.Location = new Point(15, 26);
		this.rbExistingFiles0.Name = StringDecoder.DecodeString(-709450022);
		this.rbExistingFiles0.Size = new Size(84, 17);
		this.rbExistingFiles0.TabIndex = 0;
		this.rbExistingFiles0.TabStop = true;
		this.rbExistingFiles0.Text = StringDecoder.DecodeString(-709449935);
		this.rbExistingFiles0.UseVisualStyleBackColor = true;
		// 
		// chkTransferMethod
		// 
		this.chkTransferMethod.AutoSize = true;
		this.chkTransferMethod.Location = new Point(28, 18);
		this.chkTransferMethod.Name = StringDecoder.DecodeString(-709437140);
		this.chkTransferMethod.Size = new Size(151, 17);
		this.chkTransferMethod.TabIndex = 0;
		this.chkTransferMethod.Text = StringDecoder.DecodeString(-709449939);
		this.chkTransferMethod.UseVisualStyleBackColor = true;
		// 
		// btnHelp
		// 
		this.btnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		this.btnHelp.Location = new Point(12, 395);
		this.btnHelp.Name = StringDecoder.DecodeString(-709438601);
		this.btnHelp.Size = new Size(75, 23);
		this.btnHelp.TabIndex = 1;
		this.btnHelp.Text = StringDecoder.DecodeString(-709449970);
		this.btnHelp.UseVisualStyleBackColor = true;
		this.btnHelp.Click += new EventHandler(this.OnHelp);
		// 
		// btnTest
		// 
		this.btnTest.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		this.btnTest.Location = new Point(93, 395);
		this.btnTest.Name = StringDecoder.DecodeString(-709428569);
		this.btnTest.Size = new Size(130, 23);
		this.btnTest.TabIndex = 2;
		this.btnTest.Text = StringDecoder.DecodeString(-709449869);
		this.btnTest.UseVisualStyleBackColor = true;
		this.btnTest.Click += new EventHandler(this.OnTest);
		// 
		// btnOk
		// 
		this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		this.btnOk.Location = new Point(307, 395);
		this.btnOk.Name = StringDecoder.DecodeString(-709449899);
		this.btnOk.Size = new Size(75, 23);
		this.btnOk.TabIndex = 3;
		this.btnOk.Text = StringDecoder.DecodeString(-709449893);
		this.btnOk.UseVisualStyleBackColor = true;
		this.btnOk.Click += new EventHandler(this.OnOk);
		// 
		// btnCancel
		// 
		this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		this.btnCancel.DialogResult = DialogResult.Cancel;
		this.btnCancel.Location = new Point(388, 395);
		this.btnCancel.Name = StringDecoder.DecodeString(-709432520);
		this.btnCancel.Size = new Size(75, 23);
		this.btnCancel.TabIndex = 4;
		this.btnCancel.Text = StringDecoder.DecodeString(-709432536);
		this.btnCancel.UseVisualStyleBackColor = true;
		// 
		// SettingsForm2
		// 
		this.AcceptButton = this.btnOk;
		this.AutoScaleDimensions = new SizeF(6F, 13F);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.CancelButton = this.btnCancel;
		this.ClientSize = new Size(475, 430);
		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.btnOk);
		this.Controls.Add(this.btnTest);
		this.Controls.Add(this.btnHelp);
		this.Controls.Add(this.tabOpts);
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringDecoder.DecodeString(-709449908);
		this.Text = StringDecoder.DecodeString(-709449806);
		this.Load += new EventHandler(this.OnFormLoad);
		this.tabOpts.ResumeLayout(false);
		this.tabGeneral.ResumeLayout(false);
		this.tabGeneral.PerformLayout();
		this.tabProxy.ResumeLayout(false);
		this.tabProxy.PerformLayout();
		this.tabLog.ResumeLayout(false);
		this.tabLog.PerformLayout();
		this.grpLogFile.ResumeLayout(false);
		this.grpLogFile.PerformLayout();
		this.grpExistingFiles.ResumeLayout(false);
		this.grpExistingFiles.PerformLayout();
		this.ResumeLayout(false);
	}
}
