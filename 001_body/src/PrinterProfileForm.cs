/*
 * Declares a printer-settings form with platform bindings: BlackIceDEVMODE.dll exports that take a
 * printer name or DEVMODE pointer to load, save, release, export and manage named profiles, plus
 * Win32 calls for DocumentProperties, token privileges, registry hive loading, INI files and
 * device contexts. Public fields hold print settings such as offsets, copies, paper size and tray,
 * and strings for the printer, profile names and status text. The constructor builds the controls
 * and Dispose releases the component container.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

public sealed partial class PrinterProfileForm : Form
{
    /// <summary>
    /// Unicode CharSet marshals every string argument of these BlackIceDEVMODE.dll imports as a
    /// UTF-16 wide string.
    /// </summary>
    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool IsBlackIcePrinter(string ps_PrinterName);

    /// <summary>
    /// ExactSpelling with the explicit W entry point binds straight to DocumentPropertiesW with no
    /// name probing; per Win32, an fMode of zero asks only for the DEVMODE buffer size in bytes,
    /// and a negative result means failure.
    /// </summary>
    [DllImport("winspool.Drv", EntryPoint = "DocumentPropertiesW", CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    private static extern int DocumentProperties
    (
        IntPtr hwnd,
        IntPtr hPrinter,
        [MarshalAs(UnmanagedType.LPWStr)] string pDeviceName,
        IntPtr pDevModeOutput,
        IntPtr pDevModeInput,
        int fMode
    );

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr LoadBlackIceDEVMODE(string PrinterName);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool SaveBlackIceDEVMODE(string PrinterName, IntPtr pDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool SaveDefaultBlackIceDEVMODE(string PrinterName, IntPtr pDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool ReleaseBlackIceDEVMODE(IntPtr pDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern int GetNumberOfProfiles(string PrinterName, ref int NumberofProfiles);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool CreateProfile(string PrinterName, string ProfileName, string Password, IntPtr pDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool ApplyProfile(string PrinterName, string ProfileName, IntPtr pDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool DeleteProfile(string PrinterName, string ProfileName);

    /// <summary>
    /// [In, Out] copies the StringBuilder buffer to native code and back, so the native side can
    /// write the profile name into it.
    /// </summary>
    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetProfileName(string PrinterName, uint ProfileNumber, [In, Out] StringBuilder ProfileName, ref uint ProfileNameSize);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern uint GetPrinterID(IntPtr pDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool ExportSettingstoINIFile(IntPtr pDEVMODE, string ExportFileName);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr GetBlackIcePrinters();

    /// <summary>
    /// Per Win32, GlobalFree returns a null pointer on success and the same handle on failure.
    /// </summary>
    [DllImport("kernel32", SetLastError = true)]
    public static extern IntPtr GlobalFree(IntPtr hMem);

    /// <summary>
    /// Bound by export ordinal 437 of shlwapi.dll rather than by name; dwOS selects which system
    /// check is answered.
    /// </summary>
    [DllImport("shlwapi.dll", EntryPoint = "#437", SetLastError = true)]
    private static extern bool IsOS(int dwOS);

    [DllImport("kernel32")]
    private static extern IntPtr GetCurrentProcess();

    [DllImport("advapi32", SetLastError = true)]
    private static extern int OpenProcessToken(IntPtr ProcessHandle, uint DesiredAccess, ref IntPtr TokenHandle);

    /// <summary>
    /// With CharSet.Ansi and no ExactSpelling, the runtime falls back to the A-suffixed export, so
    /// the privilege name goes out as an ANSI string.
    /// </summary>
    [DllImport("advapi32", CharSet = CharSet.Ansi, SetLastError = true)]
    private static extern int LookupPrivilegeValue(string lpSystemName, string lpName, ref Luid lpLuid);

    /// <summary>
    /// Per Win32, a nonzero return does not prove every privilege was granted, so the last error
    /// must also be checked; BufferLength is the size of PreviousState and ReturnLength receives
    /// the size needed.
    /// </summary>
    [DllImport("advapi32", CharSet = CharSet.Ansi, SetLastError = true)]
    private static extern int AdjustTokenPrivileges(IntPtr TokenHandle, int DisableAllPrivileges, [MarshalAs(UnmanagedType.Struct)] ref TokenPrivileges NewState, int BufferLength, ref TokenPrivileges PreviousState, ref int ReturnLength);

    /// <summary>
    /// Per Win32, RegLoadKey and RegUnLoadKey need the backup and restore privileges enabled in the
    /// caller's token, which the token imports above can switch on; hKey is a raw unsigned handle
    /// value.
    /// </summary>
    [DllImport("advapi32", CharSet = CharSet.Ansi, SetLastError = true)]
    private static extern int RegLoadKey(uint hKey, string lpSubKey, string lpFile);

    [DllImport("advapi32", CharSet = CharSet.Ansi, SetLastError = true)]
    private static extern int RegUnLoadKey(uint hKey, string lpSubKey);

    [DllImport("kernel32", EntryPoint = "GetPrivateProfileStringA", CharSet = CharSet.Ansi)]
    public static extern int GetPrivateProfileStringA(string lpSectionName, string lpKeyName, string lpDefault, StringBuilder lpReturnString, int nSize, string lpFileName);

    /// <summary>
    /// Returns nDefault when the key is absent from the INI file.
    /// </summary>
    [DllImport("kernel32", EntryPoint = "GetPrivateProfileIntA", CharSet = CharSet.Ansi)]
    public static extern int GetPrivateProfileIntA(string lpSectionName, string lpKeyName, int nDefault, string lpFileName);

    /// <summary>
    /// Per Win32, a null lpKeyName removes the whole section and a null lpString removes just that
    /// key.
    /// </summary>
    [DllImport("kernel32", EntryPoint = "WritePrivateProfileStringA", CharSet = CharSet.Ansi)]
    private static extern int WritePrivateProfileString(string lpSectionName, string lpKeyName, string lpString, string lpFileName);

    /// <summary>
    /// No CharSet is given, so strings marshal as ANSI; a device context from CreateDC must be
    /// freed with DeleteDC.
    /// </summary>
    [DllImport("gdi32.dll")]
    private static extern IntPtr CreateDC(string lpszDriver, string lpszDevice, string lpszOutput, IntPtr lpvInitData);

    [DllImport("gdi32.dll")]
    private static extern bool DeleteDC(IntPtr hdc);

    private string selectedFile;

    private byte[] devModeData;

    private byte[] savedDevModeData;

    public int OffsetX;

    public int OffsetY;

    public int Copies;

    public int Orientation;

    public int Scale;

    public int Duplex;

    public int ColorMode;

    public int Quality;

    public int Resolution;

    public int PaperSize;

    public int PaperTray;

    public string lastProfileName;

    public bool isDefaultProfile;

    public string defaultProfileName;

    public string printerName;

    public string lastError = string.Empty;

    public string lastWarning = string.Empty;

    public string lastMessage = string.Empty;

    private IntPtr tokenHandle;

    private TokenPrivileges tp;

    private TokenPrivileges tpp;

    private bool abort;

    private IContainer components;

    private Label lblTitle;

    private PictureBox pbLogo;

    private PictureBox pbBanner;

    private Button btnOK;

    private Button btnCancel;

    private GroupBox grpPrinter;

    private ComboBox cboPrinter;

    private GroupBox grpOptions;

    private Panel pnlOptions;

    private CheckBox chkOption1;

    private CheckBox chkOption2;

    private CheckBox chkOption3;

    private CheckBox chkOption4;

    private CheckBox chkOption5;

    private CheckBox chkOption6;

    private CheckBox chkOption7;

    private CheckBox chkOption8;

    private CheckBox chkOption9;

    private CheckBox chkOption10;

    private CheckBox chkOption11;

    private CheckBox chkOption12;

    private CheckBox chkOption13;

    private GroupBox grpProfiles;

    private Button btnApplyProfile;

    private Button btnCreateProfile;

    private Button btnDeleteProfile;

    private Button btnExportProfile;

    private ComboBox cboProfile;

    private Label lblProfile;

    private ListBox lstProfiles;

    private ListBox lstSettings;

    private Panel pnlProfiles;

    private Button btnBrowse;

    private ComboBox cboDefaultProfile;

    private Label lblDefaultProfile;

    private Label lblStatus;

    private CheckBox chkPasswordProtect;

    private GroupBox grpDefault;

    private Label lblPassword;

    private CheckBox chkDefaultProfile;

    private ComboBox cboPaper;

    private Label lblPaper;

    /// <summary>
    /// Field initializers run before the constructor body, so this path is built from the
    /// executable's folder plus a fixed INI file name before any control exists.
    /// </summary>
    public string defaultExportPath = System.Windows.Forms.Application.StartupPath + @"\BlackIce.ini";

    public PrinterProfileForm()
    {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Matches the Win32 LUID layout: a 32-bit unsigned low half then a 32-bit signed high half,
    /// laid out sequentially by default.
    /// </summary>
    private struct Luid
    {
        private uint LowPart;

        private int HighPart;
    }

    private struct LuidAndAttributes
    {
        public Luid Identifier;

        public uint Attributes;
    }

    /// <summary>
    /// Holds one LuidAndAttributes inline rather than an array, so this layout only fits a
    /// PrivilegeCount of 1.
    /// </summary>
    private struct TokenPrivileges
    {
        public uint PrivilegeCount;

        public LuidAndAttributes Privileges;
    }
}
