/*
 * Wraps Win32 INI, spooler and window-style calls, a native driver-settings library and an
 * agent-printer library behind one static class, and adds helpers that turn native buffers into
 * managed values and check paths the user types. The usual flow is to load a settings handle with
 * LoadBlackIceDEVMODE, read or change options through the extern getters and setters and the text
 * wrappers, save with SaveBlackIceDEVMODE, and give the handle back with ReleaseBlackIceDEVMODE.
 * Most private externs that fill caller buffers are reached through public wrappers. Each wrapper
 * sizes a StringBuilder and passes its capacity, and most return empty text or zero when the
 * native call reports failure. NameTable maps between two spellings of settings keys. The nested
 * classes hold one printer's loaded handle, profile rows and mail server options.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Security.Principal;

/// <summary>
/// Sealed holder of static declarations and helpers; the nested classes are its only types with
/// instance data.
/// </summary>
public sealed class PrinterNativeApi
{
    /// <summary>
    /// Win32 window-long index for the style bits, passed to GetWindowLong and SetWindowLong by
    /// SetNumericTextBox.
    /// </summary>
    private const int GWL_STYLE = -16;
    /// <summary>
    /// Win32 edit-control style bit that limits typed input to digits once ORed into the control's
    /// style.
    /// </summary>
    private const int ES_NUMBER = 0x2000;

    /// <summary>
    /// Creates an object with no state: every member outside the nested classes is static, so
    /// callers use the class name directly.
    /// </summary>
    public PrinterNativeApi()
    {
    }

    #region From Kernel32.dll

    // ini file access functions
    [DllImport("kernel32", CharSet = CharSet.Unicode)]
    public static extern int WritePrivateProfileStringW(String section,
        String key, String val, String filePath);

    /// <summary>
    /// Returns the integer stored under section and key, or defaultVal when the key is absent;
    /// GetPrinterDriverIniIntValue reads the barcode value source through it.
    /// </summary>
    [DllImport("kernel32", CharSet = CharSet.Unicode)]
    public static extern int GetPrivateProfileIntW(String section,
        String key, int defaultVal, String filePath);

    /// <summary>
    /// Private; ReadIniString passes a buffer and its capacity in characters, so longer values come
    /// back cut to fit, and a missing key yields defaultVal.
    /// </summary>
    [DllImport("kernel32", CharSet = CharSet.Unicode)]
    private static extern int GetPrivateProfileStringW(String section,
        String key, String defaultVal, StringBuilder retVal, int size, String filePath);

    /// <summary>
    /// Frees memory handed back by a native call; GetBlackIcePrinterList calls it once the printer
    /// list has been copied into a managed string.
    /// </summary>
    [DllImport("kernel32", SetLastError = true)]
    public static extern IntPtr GlobalFree(IntPtr handle);
    #endregion

    #region From Winspool.drv and User32
    /// <summary>
    /// Called twice by SaveDevMode: with fMode 0 and no output buffer it returns the byte size
    /// needed, then with fMode 14 it shows the driver's properties dialog and fills that buffer.
    /// CharSet.Unicode makes the device name marshal as UTF-16.
    /// </summary>
    [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
    public static extern int DocumentPropertiesW(IntPtr hwnd,
        IntPtr hPrinter, String pDeviceName, IntPtr pDevModeOutput,
        IntPtr pDevModeInput, Int32 fMode);

    /// <summary>
    /// Read half of the read-modify-write in SetNumericTextBox: the current style comes back here,
    /// one bit is ORed in, and SetWindowLong writes the whole value back, so the other style bits
    /// survive.
    /// </summary>
    [DllImport("User32", SetLastError = true)]
    public static extern int GetWindowLong(IntPtr hWnd, int nIndex);

    [DllImport("User32", SetLastError = true)]
    public static extern int SetWindowLong(IntPtr hWnd,
        int nIndex, int dwNewLong);

    /// <summary>
    /// Private; GetDefaultPrinter passes a 300-character buffer with its length by ref. In Win32
    /// the call fails when no default printer is set or the name does not fit.
    /// </summary>
    [DllImport("winspool.drv", CharSet = CharSet.Unicode)]
    private static extern bool GetDefaultPrinterW(
    StringBuilder szDefaultPrinterName,
    ref int nLength);
    #endregion

    #region From C++ DLL
    /// <summary>
    /// Returns the settings handle that nearly every call below takes as hDEVMODE. Each handle
    /// obtained here has to be returned through ReleaseBlackIceDEVMODE; SaveDevMode and
    /// PrinterProfile both do so.
    /// </summary>
    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern IntPtr LoadBlackIceDEVMODE(String pwszPrinterName);

    /// <summary>
    /// Persists settings for the named printer; SaveDevMode passes the buffer filled by the
    /// properties dialog here, not the handle it loaded.
    /// </summary>
    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SaveBlackIceDEVMODE(String pwszPrinterName, IntPtr hDEVMODE);

    /// <summary>
    /// Gives back a handle from LoadBlackIceDEVMODE; SaveDevMode calls it right after saving and
    /// PrinterProfile from its finalizer.
    /// </summary>
    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool ReleaseBlackIceDEVMODE(IntPtr hDEVMODE);

    /// <summary>
    /// Takes only a printer name, so it can be asked before any settings handle exists.
    /// </summary>
    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool IsBlackIcePrinter(String pwszPrinterName);

    /// <summary>
    /// Private; returns a pointer to one native string of printer names joined by ';', which
    /// GetBlackIcePrinterList splits and then frees.
    /// </summary>
    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr GetBlackIcePrinters();

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool DeleteSaveAsDefOptions(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern int GetOrientation(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool IsFaxOutputEnabled(IntPtr hDEVMODE);

    /// <summary>
    /// Private and returns a raw pointer to UTF-16 text instead of filling a buffer;
    /// GetOutputDirectoryText copies that text into a managed string.
    /// </summary>
    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr GetOutputDirectory(IntPtr hDEVMODE);

    /// <summary>
    /// Takes the directory first and the handle second, the reverse of most setters here, so
    /// argument order has to be watched when calling it.
    /// </summary>
    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern IntPtr SetOutputDirectory(String pwszOption, IntPtr hDEVMODE);

    /// <summary>
    /// Private; the option arrives through the ref int rather than the return value, and
    /// IsOpenOutputFolder reads any nonzero value as on.
    /// </summary>
    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool IsOpenOutputFolderEnabled(IntPtr hDEVMODE, ref int pdwOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetOpenOutputFolder(IntPtr hDEVMODE, bool bOption);

    /// <summary>
    /// Same out-parameter shape as IsOpenOutputFolderEnabled; IsOpenDefViewer wraps it the same
    /// way.
    /// </summary>
    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool IsOpenDefViewerEnabled(IntPtr hDEVMODE, ref int pdwOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetOpenDefViewer(IntPtr hDEVMODE, bool bOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool IsSaveAsOptionEnabled(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool EnableSaveAsOption(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool DisableSaveAsOption(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern int GetExistingFileAction(IntPtr hDEVMODE);

    /// <summary>
    /// Handle first, action second; the neighbouring SetFileGenerationMethod takes its value first.
    /// </summary>
    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetExistingFileAction(IntPtr hDEVMODE, int cAction);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern int GetFileGenerationMethod(IntPtr hDEVMODE);

    /// <summary>
    /// Value first and handle second, like SetOutputDirectory and SetApplicationPath.
    /// </summary>
    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetFileGenerationMethod(int cMethod, IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool IsMergeWindowEnabled(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool EnableMergeWindow(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool DisableMergeWindow(IntPtr hDEVMODE);

    /// <summary>
    /// Private; GetMergeUtilityPath gives it a 300-character buffer with the capacity passed in
    /// nLength.
    /// </summary>
    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetMergeUtility(IntPtr hDEVMODE, StringBuilder szPath, ref int nLength);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool EnableMultipageImage(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool IsStartApplicationEnabled(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool EnableStartApplication(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool DisableStartApplication(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool IsStartBeforePrint(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool EnableStartBeforePrint(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool DisableStartBeforePrint(IntPtr hDEVMODE);

    /// <summary>
    /// Private pointer-returning getter, copied into a managed string by GetApplicationPathText.
    /// </summary>
    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr GetApplicationPath(IntPtr hDEVMODE);

    /// <summary>
    /// Path first and handle second, matching SetOutputDirectory rather than the handle-first
    /// setters.
    /// </summary>
    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetApplicationPath(String pwszPath, IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool EnableStartNormal(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool EnablePassParameters(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetStartApplicationParamCode(IntPtr hDEVMODE, int nParamType, int nParamCode);

    /// <summary>
    /// Writes the count through the ref int; the indexes that callers pass to GetProfileNameAt are
    /// bounded by this count.
    /// </summary>
    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool GetNumberOfProfiles(String pwszPrinterName, ref int nNumberOfProfiles);

    /// <summary>
    /// Private; GetProfileNameAt supplies a 500-character buffer and its length.
    /// </summary>
    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetProfileName(String pwszPrinterName, int nIndex, StringBuilder szName, ref int nLength);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool ApplyProfile(String pwszPrinterName, String pwszProfileName, IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetLastSelectedProfile(String pwszPrinterName, String pwszProfileName);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetLastSelectedProfile(String pwszPrinterName, StringBuilder szProfileName, ref int nLength);

    /// <summary>
    /// Private and takes no length argument, with the output buffer placed first;
    /// GetProfileFileNameFor allocates 500 characters for it, and GetProfileDescription below has
    /// the same shape.
    /// </summary>
    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetProfileFileName(StringBuilder szFileName, String pwszAppPath, String pwszPrinterName);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetProfileDescription(StringBuilder szDescription, String pwszPrinterName, String pwszProfileName);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool IsSharePointUploadEnabled(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetSharePointUpload(IntPtr hDEVMODE, bool nOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool IsSharePointSilentEnabled(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetSharePointSilent(IntPtr hDEVMODE, bool nOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool IsSharePointHTTPSEnabled(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetSharePointHTTPS(IntPtr hDEVMODE, bool nOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool IsSharePointDeleteEnabled(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetSharePointDelete(IntPtr hDEVMODE, bool nOption);

    /// <summary>
    /// The GetSharePoint... text getters are private. Their wrappers pass 500 characters and return
    /// the buffer whatever the bool result, except the program-file wrapper, which checks it.
    /// </summary>
    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetSharePointServer(IntPtr hDEVMODE, StringBuilder pwszOption, ref int nLength);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetSharePointServer(IntPtr hDEVMODE, String pwszOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetSharePointDirectory(IntPtr hDEVMODE, StringBuilder pwszOption, ref int nLength);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetSharePointDirectory(IntPtr hDEVMODE, String pwszOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetSharePointUser(IntPtr hDEVMODE, StringBuilder pwszOption, ref int nLength);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetSharePointUser(IntPtr hDEVMODE, String pwszOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetSharePointPass(IntPtr hDEVMODE, StringBuilder pwszOption, ref int nLength);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetSharePointPass(IntPtr hDEVMODE, String pwszOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetSharePointLogfile(IntPtr hDEVMODE, StringBuilder pwszOption, ref int nLength);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetSharePointLogfile(IntPtr hDEVMODE, String pwszOption);

    /// <summary>
    /// Private; GetSharePointProgramFileText gives it 300 characters and returns empty text when it
    /// reports failure.
    /// </summary>
    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetSharePointProgramFile(IntPtr hDEVMODE, StringBuilder pwszOption, ref int nLength);

    /// <summary>
    /// Integer getters for display; GetFileFormat pairs with GetFileFormatName and GetColorDepth
    /// with GetColorDepthName to produce labels.
    /// </summary>
    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern int GetFileFormat(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern int GetColorDepth(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern int GetPaperWidth(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern int GetPaperLength(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern int GetXDPI(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern int GetYDPI(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool IsAnnotationEnabled(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool IsBatesNumberingEnabled(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool IsWatermarkEnabled(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool IsMultipageImageEnabled(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool IsBarcodeEnabled(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool EnableBarcode(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool DisableBarcode(IntPtr hDEVMODE);

    /// <summary>
    /// Private; GetBarcodeValueText supplies a 10,000-character buffer, with its size passed in
    /// pdwBufferSize.
    /// </summary>
    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetBarcodeValue(IntPtr hDEVMODE, StringBuilder pBuffer, ref int pdwBufferSize);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetBarcodeValue(IntPtr hDEVMODE, String pwszOption);

    /// <summary>
    /// Read by GetBarcodeTypeName, which also calls Get1DBarcodeSubtype when this returns 3.
    /// </summary>
    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern int GetBarcodeType(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern int Get1DBarcodeSubtype(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool VerifyBarcodeValue(IntPtr hDEVMODE, String pwszOption);

    /// <summary>
    /// Draws into a device context supplied by the caller, using the width and height given as cx
    /// and cy.
    /// </summary>
    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern IntPtr DrawBarcodePreview(IntPtr hDEVMODE, String pwszText, IntPtr hdc, int cx, int cy);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern int GetBarcodeValueSource(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetBarcodeValueSource(IntPtr hDEVMODE, int dwOption);

    /// <summary>
    /// Private; IsSendInEmail treats the option as on only when this call succeeds and writes a
    /// nonzero value.
    /// </summary>
    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool IsSendInEmailEnabled(IntPtr hDEVMODE, ref int pdwOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetSendInEmail(IntPtr hDEVMODE, bool bOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern int GetEmailClientType(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetEmailClientType(IntPtr hDEVMODE, int dwOption);

    /// <summary>
    /// The mail text getters take their length as ref uint and mark the buffer [In, Out]; their
    /// wrappers pass 1024 characters, except GetEmailBodyText, which passes 65,536.
    /// </summary>
    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetSMTPServerName(IntPtr hDEVMODE, [In, Out] StringBuilder pwszOption, ref uint pdwLength);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetSMTPServerName(IntPtr hDEVMODE, String pwszOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetSMTPServerPort(IntPtr hDEVMODE, [In, Out] StringBuilder pwszOption, ref uint pdwLength);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetSMTPServerPort(IntPtr hDEVMODE, String pwszOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetSMTPServerUser(IntPtr hDEVMODE, [In, Out] StringBuilder pwszOption, ref uint pdwLength);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetSMTPServerUser(IntPtr hDEVMODE, String pwszOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetSMTPServerPwd(IntPtr hDEVMODE, [In, Out] StringBuilder pwszOption, ref uint pdwLength);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetSMTPServerPwd(IntPtr hDEVMODE, String pwszOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool IsSMTPServerSSLEnabled(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetSMTPServerSSL(IntPtr hDEVMODE, bool bOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool IsEmailSilentSendingEnabled(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetEmailSilentSending(IntPtr hDEVMODE, bool bOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetEmailSenderName(IntPtr hDEVMODE, [In, Out] StringBuilder pwszOption, ref uint pdwLength);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetEmailSenderName(IntPtr hDEVMODE, String pwszOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetEmailTo(IntPtr hDEVMODE, [In, Out] StringBuilder pwszOption, ref uint pdwLength);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetEmailTo(IntPtr hDEVMODE, String pwszOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetEmailCc(IntPtr hDEVMODE, [In, Out] StringBuilder pwszOption, ref uint pdwLength);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetEmailCc(IntPtr hDEVMODE, String pwszOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetEmailBcc(IntPtr hDEVMODE, [In, Out] StringBuilder pwszOption, ref uint pdwLength);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetEmailBcc(IntPtr hDEVMODE, String pwszOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetEmailSubject(IntPtr hDEVMODE, [In, Out] StringBuilder pwszOption, ref uint pdwLength);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetEmailSubject(IntPtr hDEVMODE, String pwszOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetEmailBody(IntPtr hDEVMODE, [In, Out] StringBuilder pwszOption, ref uint pdwLength);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetEmailBody(IntPtr hDEVMODE, String pwszOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool IsEmailLoggingEnabled(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetEmailLogging(IntPtr hDEVMODE, bool bOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetEmailLogDir(IntPtr hDEVMODE, [In, Out] StringBuilder pwszOption, ref uint pdwLength);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetEmailLogDir(IntPtr hDEVMODE, String pwszOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetSMTPSenderEmail(IntPtr hDEVMODE, [In, Out] StringBuilder pwszOption, ref uint pdwLength);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetSMTPSenderEmail(IntPtr hDEVMODE, String pwszOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool IsEmailAskForAddressEnabled(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetEmailAskForAddress(IntPtr hDEVMODE, bool bOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool IsEmailAuditLoggingEnabled(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetEmailAuditLogging(IntPtr hDEVMODE, bool bOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetEmailAuditLogDir(IntPtr hDEVMODE, [In, Out] StringBuilder pwszOption, ref uint pdwLength);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetEmailAuditLogDir(IntPtr hDEVMODE, String pwszOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool IsEmailDeleteFilesEnabled(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetEmailDeleteFiles(IntPtr hDEVMODE, bool bOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool IsContentBasedEmailEnabled(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetContentBasedEmail(IntPtr hDEVMODE, bool bOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool IsSimpleContentBasedEmailEnabled(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetSimpleContentBasedEmail(IntPtr hDEVMODE, bool bOption);

    /// <summary>
    /// Public although wrapped: GetEmailProgramFileText chooses this form or the 64-bit one from
    /// the process bitness. Unlike the mail getters above, its length is a ref int.
    /// </summary>
    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool GetEmailProgramFile32Bit(IntPtr hDEVMODE, StringBuilder pwszFile, ref int pdwLength);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool GetEmailProgramFile64Bit(IntPtr hDEVMODE, StringBuilder pwszFile, ref int pdwLength);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool IsOCREnabled(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetOCREnabled(IntPtr hDEVMODE, bool bOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool IsOCRSelectAreaEnabled(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetOCRSelectArea(IntPtr hDEVMODE, bool bOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool IsOCROpenOutputEnabled(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetOCROpenOutput(IntPtr hDEVMODE, bool bOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet =CharSet.Unicode)]
    public static extern bool IsOCRFirstPageOnlyEnabled(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetOCRFirstPageOnly(IntPtr hDEVMODE, bool bOption);

    /// <summary>
    /// The OCR text getters are private and take ref int lengths; path wrappers pass 300
    /// characters, while the language wrappers pass 4000 or 10,000.
    /// </summary>
    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetOCROutputDir(IntPtr hDEVMODE, StringBuilder pwszOption, ref int nLength);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetOCROutputDir(IntPtr hDEVMODE, String pwszOuptut);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetOCRTextEditor(IntPtr hDEVMODE, StringBuilder pwszOption, ref int nLength);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetOCRTextEditor(IntPtr hDEVMODE, String pwszOption);

    /// <summary>
    /// Private and wrapped twice: GetOcrLanguagesText returns the raw text from a 4000-character
    /// read, GetOcrLanguageList splits a 10,000-character read on commas.
    /// </summary>
    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetOCRLanguages(IntPtr hDEVMODE, StringBuilder pwszOption, ref int nLength);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetOCRLanguages(IntPtr hDEVMODE, String pwszOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetOCRAreaUnit(IntPtr hDEVMODE, int nOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern int GetOCRAreaUnit(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern int GetOCRAreaTop(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetOCRAreaTop(IntPtr hDEVMODE, int nOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern int GetOCRAreaLeft(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetOCRAreaLeft(IntPtr hDEVMODE, int nOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern int GetOCRAreaWidth(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetOCRAreaWidth(IntPtr hDEVMODE, int nOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern int GetOCRAreaHeight(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetOCRAreaHeight(IntPtr hDEVMODE, int nOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetOCRSupportedLanguages(IntPtr hDEVMODE, StringBuilder pwszOption, ref int nLength);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetOCRDLLPath(IntPtr hDEVMODE, StringBuilder pwszOption, ref int nLength);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool IsFTPEnabled(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetFTPEnabled(IntPtr hDEVMODE, bool bOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern int GetFTPConnectionCount(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern int GetFTPConnectionByIndex(IntPtr hDEVMODE, int nIndex);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern int GetFTPConnectionByName(IntPtr hDEVMODE, String pwszOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern int AddFTPConnection(IntPtr hDEVMODE, String pwszOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool DeleteFTPConnection(IntPtr hDEVMODE, int nConnectionID);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern int GetSelectedFTPConnection(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetSelectedFTPConnection(IntPtr hDEVMODE, int nConnectionID);

    /// <summary>
    /// Per-connection text getters are private; each Get...Text wrapper passes nConnectionID
    /// through unchanged, uses a 1000-character buffer and returns empty text on failure.
    /// </summary>
    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetFTPConnectionName(IntPtr hDEVMODE, int nConnectionID, StringBuilder pwszOption, ref int nLength);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetFTPConnectionName(IntPtr hDEVMODE, int nConnectionID, String pwszOption);

    /// <summary>
    /// Per-connection integer getters report through ref int; each Get...Value wrapper starts at 0
    /// and returns 0 on failure, so a stored 0 and a failed call look alike.
    /// </summary>
    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetFTPSecurityMode(IntPtr hDEVMODE, int nConnectionID, ref int pdwOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetFTPSecurityMode(IntPtr hDEVMODE, int nConnectionID, int dwOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetFTPAddress(IntPtr hDEVMODE, int nConnectionID, StringBuilder pwszOption, ref int nLength);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetFTPAddress(IntPtr hDEVMODE, int nConnectionID, String pwszOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetFTPPort(IntPtr hDEVMODE, int nConnectionID, ref int pdwOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetFTPPort(IntPtr hDEVMODE, int nConnectionID, int dwOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetFTPUserName(IntPtr hDEVMODE, int nConnectionID, StringBuilder pwszOption, ref int nLength);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetFTPUserName(IntPtr hDEVMODE, int nConnectionID, String pwszOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetFTPPassword(IntPtr hDEVMODE, int nConnectionID, StringBuilder pwszOption, ref int nLength);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetFTPPassword(IntPtr hDEVMODE, int nConnectionID, String pwszOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetFTPRemoteDirectory(IntPtr hDEVMODE, int nConnectionID, StringBuilder pwszOption, ref int nLength);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetFTPRemoteDirectory(IntPtr hDEVMODE, int nConnectionID, String pwszOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool IsFTPPassive(IntPtr hDEVMODE, int nConnectionID);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetFTPPassive(IntPtr hDEVMODE, int nConnectionID, bool bOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetFTPProxyAddress(IntPtr hDEVMODE, int nConnectionID, StringBuilder pwszOption, ref int nLength);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetFTPProxyAddress(IntPtr hDEVMODE, int nConnectionID, String pwszOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetFTPProxyPort(IntPtr hDEVMODE, int nConnectionID, ref int pdwOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetFTPProxyPort(IntPtr hDEVMODE, int nConnectionID, int dwOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetFTPProxyUserName(IntPtr hDEVMODE, int nConnectionID, StringBuilder pwszOption, ref int nLength);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetFTPProxyUserName(IntPtr hDEVMODE, int nConnectionID, String pwszOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetFTPProxyPassword(IntPtr hDEVMODE, int nConnectionID, StringBuilder pwszOption, ref int nLength);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetFTPProxyPassword(IntPtr hDEVMODE, int nConnectionID, String pwszOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetFTPProxyType(IntPtr hDEVMODE, int nConnectionID, ref int pdwOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetFTPProxyType(IntPtr hDEVMODE, int nConnectionID, int dwOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetFTPProxyAuthentication(IntPtr hDEVMODE, int nConnectionID, ref int pdwOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetFTPProxyAuthentication(IntPtr hDEVMODE, int nConnectionID, int dwOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetFTPProxyDomain(IntPtr hDEVMODE, int nConnectionID, StringBuilder pwszOption, ref int nLength);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetFTPProxyDomain(IntPtr hDEVMODE, int nConnectionID, String pwszOption);

    /// <summary>
    /// Reported through a ref int and set through an int, unlike the bool-based per-connection
    /// toggles such as SetFTPPassive.
    /// </summary>
    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetFTPTrustCertificate(IntPtr hDEVMODE, int nConnectionID, ref int pdwOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetFTPTrustCertificate(IntPtr hDEVMODE, int nConnectionID, int bOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetFTPTransferMethod(IntPtr hDEVMODE, int nConnectionID, ref int pdwOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetFTPTransferMethod(IntPtr hDEVMODE, int nConnectionID, int dwOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetFTPExistingFilesAction(IntPtr hDEVMODE, int nConnectionID, ref int pdwOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetFTPExistingFilesAction(IntPtr hDEVMODE, int nConnectionID, int dwOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool IsFTPLogging(IntPtr hDEVMODE, int nConnectionID);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetFTPLogging(IntPtr hDEVMODE, int nConnectionID, bool bOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetFTPLogFile(IntPtr hDEVMODE, int nConnectionID, StringBuilder pwszOption, ref int nLength);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetFTPLogFile(IntPtr hDEVMODE, int nConnectionID, String pwszOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool IsFTPShowSuccessEnabled(IntPtr hDEVMODE, int nConnectionID);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetFTPShowSuccess(IntPtr hDEVMODE, int nConnectionID, bool bOption);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool IsFTPShowErrorEnabled(IntPtr hDEVMODE, int nConnectionID);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetFTPShowError(IntPtr hDEVMODE, int nConnectionID, bool bOption);

    /// <summary>
    /// Private; GetFtpProgramFileText wraps it with a 300-character buffer, and
    /// FtpProgramFileExists builds on that wrapper.
    /// </summary>
    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetFTPProgramFile(IntPtr hDEVMODE, StringBuilder pwszOption, ref int nLength);

    #region debug logging
    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool IsDebugLoggingEnabled(IntPtr hDEVMODE);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetDebugLoggingEnabled(IntPtr hDEVMODE, bool bOption);

    /// <summary>
    /// Private; GetDebugLoggingDirectoryText supplies 300 characters and returns empty text on
    /// failure.
    /// </summary>
    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetDebugLoggingDirectory(IntPtr hDEVMODE, StringBuilder pwszOption, ref int nLength);

    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetDebugLoggingDirectory(IntPtr hDEVMODE, String pwszOption);
    #endregion

    #region other options

    /// <summary>
    /// Works on a key and a value name rather than on a settings handle.
    /// </summary>
    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    public static extern bool CopyRegValueToAllUsers(String szKey, String szValue);

    /// <summary>
    /// Private; the INI path it yields feeds GetPrinterDriverCacheIniPath and the two
    /// BARCODEVALUESOURCE helpers, and each of them stops early when that path comes back empty.
    /// </summary>
    [DllImport("BlackIceDEVMODE.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetPrinterDriverINIFileName(IntPtr hDEVMODE, StringBuilder pwszOption, ref int nLength);
    #endregion
    #endregion

    #region from Mydll_NT
    /// <summary>
    /// Entry points of a second native library that addresses agent printers by friendly name,
    /// driver name and physical printer name rather than by settings handle.
    /// </summary>
    [DllImport("Mydll_NT.dll", CharSet = CharSet.Unicode)]
    public static extern bool RegisterPrinterDriver(IntPtr hWnd, String _szPrinterName, String _szFileName);

    /// <summary>
    /// Private; GetPrinterDriverInfoDetails wraps it. Arguments bind by position and the wrapper's
    /// variable names differ from the parameter names declared here, so any change on either side
    /// has to be matched by position.
    /// </summary>
    [DllImport("Mydll_NT.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetPrinterDriverInfo(String szPhysPrinterName, ref Int32 pnFlags, StringBuilder szDriverName, ref Int32 nDNLength,
                       ref Int32 nPFLength, ref Int32 Flags, ref Int32 Flags2, ref Int32 OEMExtra, StringBuilder szFullPrinterName,
                       ref Int32 nFullPrinterNameLength, ref Int32 nDefPrinterFormatLength, ref Int32 nRawPrinterFormatLength);

    /// <summary>
    /// These agent-printer calls return an Int32 result that none of the helpers in this class
    /// interprets.
    /// </summary>
    [DllImport("Mydll_NT.dll", CharSet = CharSet.Unicode)]
    public static extern Int32 dCreateAgentPrinter2W(String _szFriendlyPrinterName, String _szDriverName, String szPhysPrinterName, bool _bEXE_);

    [DllImport("Mydll_NT.dll", CharSet = CharSet.Unicode)]
    public static extern Int32 dModifyAgentPrinterW(String _szOldFriendlyPrinterName, String _szNewFriendlyPrinterName, String _szOldPhysPrinterName);

    [DllImport("Mydll_NT.dll", CharSet = CharSet.Unicode)]
    public static extern Int32 dCopyAgentPrinterSettingsForAllW(String _szFriendlyPrinterName);

    [DllImport("Mydll_NT.dll", CharSet = CharSet.Unicode)]
    public static extern Int32 dDeleteAgentPrinterW(String _szFriendlyPrinterName);

    [DllImport("Mydll_NT.dll", CharSet = CharSet.Unicode)]
    public static extern Int32 dSaveAgentPrinterSettingsW(String szFriendlyPrinterName);

    /// <summary>
    /// Private; GetAgentPrinters wraps it, passing the IntPtr by ref straight from its own caller
    /// and IntPtr.Zero as the callback.
    /// </summary>
    [DllImport("Mydll_NT.dll", CharSet = CharSet.Unicode)]
    private static extern bool dEnumAgentPrintersW(ref IntPtr pnPrinters, StringBuilder szFriendlyPrinterNames,
        StringBuilder szDriverNames, StringBuilder szPhysPrinterNames, ref Int32 nLength, StringBuilder szBlackIceDLLPath, IntPtr Callback);
    #endregion

    /// <summary>
    /// Each row pairs a name in column 0 with its counterpart in column 1. ToDisplayName maps
    /// column 0 to column 1 and ToInternalName the reverse. Both scan rows in order, take the first
    /// exact, case-sensitive match and return the key unchanged when no row matches, so a new row
    /// has to use callers' exact spelling. Example: "OutputDir" maps to "SAVETODISK".
    /// </summary>
    public static readonly string[,] NameTable = new string[,]
    {
        { "SaveAsType", "TIFNUMFORMAT" },
        { "ColorDepth", "TIFCOLORDEPTH" },
        { "BatesDisabled", "TIFIMGWATERMARKDISABLE" },
        { "BatesFormat", "PDFWATERMARKFORMAT" },
        { "BatesCounterValue", "PDFWATERMARKCOUNTERVALUE" },
        { "BatesCounterDigits", "PDFWATERMARKCOUNTERDIGITS" },
        { "BatesCounterUseCommonCounter", "PDFWATERMARKUSECOMMONCOUNTER" },
        { "BatesCounterReportPerPrinter", "PDFWATERMARKCOUNTERREPORT" },
        { "BatesFont", "PDFWATERMARKFONT" },
        { "BatesAxis", "PDFWATERMARKFONTAXIS" },
        { "BatesScale", "PDFWATERMARKFONTSCALE" },
        { "BatesFontColor", "PDFWATERMARKFONTCOLOR" },
        { "BatesFontAlpha", "PDFWATERMARKFONTALPHA" },
        { "BatesFontAngel", "PDFWATERMARKFONTANGLE" },
        { "BatesBkgndDisabled", "PDFWATERMARKBACKGROUND" },
        { "BatesBkgndColor", "PDFWATERMARKBACKGNDCOLOR" },
        { "BatesBkgndAlpha", "PDFWATERMARKBACKGNDALPHA" },
        { "BatesBkgndIndentVer", "PDFWATERMARKBACKGNDINDVER" },
        { "BatesBkgndIndentHor", "PDFWATERMARKBACKGNDINDHOR" },
        { "BatesBkgndOpacity", "PDFWATERMARKBACKGNDOPACITY" },
        { "DefPagesSize", "PDFPAGESIZE" },
        { "DefPagesWidth", "PDFWATERMARKPAGEWIDTH" },
        { "DefPagesHeight", "PDFWATERMARKPAGEHEIGHT" },
        { "DefViewerDisabled", "PDFVIEWERDISABLED" },
        { "DefViewerRepair", "DEFVIWERREPAIR" },
        { "DocumentPassword", "PDFPASSWORD" },
        { "OwnerPassword", "PDFOWNERPASS" },
        { "PDFProtection", "PDFPROTECTION" },
        { "ProtectionSet1", "PDFPROTECTIONSET1" },
        { "ProtectionSet2", "PDFPROTECTIONSET2" },
        { "RC4KeyLength", "RC4KEYLENGTH" },
        { "PDF/A", "PDFAFLAG" },
        { "AnnotDisabled", "PDFANNOTATIONDISABLE" },
        { "AnnotStamp1", "PDFANNOTSTAMP1" },
        { "AnnotStamp2", "PDFANNOTSTAMP2" },
        { "AnnotText1", "PDFANNOTTEXT1" },
        { "AnnotText2", "PDFANNOTTEXT2" },
        { "AnnotImage1", "PDFANNOTIMAGE1" },
        { "AnnotDisableAll", "PDFANNOTDISABLEALL" },
        { "Metadata", "PDFMETADATA" },
        { "ImagesQuality", "PDFIMAGESQUALITY" },
        { "BitDepth", "PDFIMAGESDEPTH" },
        { "PDFCompress", "PDFCOMPRESSION" },
        { "MultipageImageSaveAll", "TIFMULTIPAGESAVEALL" },
        { "MultipageImageFirstPage", "TIFMULTIPAGEFIRSTPAGE" },
        { "HTMLSingleFile", "HTMLSINGLEFILE" },
        { "PNGAlpha", "PNGALPHACHANNEL" },
        { "PS1productionELogoDisabled", "PS1PRODUCTION" },
        { "PS1productionCELogoDisabled", "PS1CEPRODUCTION" },
        { "PS2productionELogoDisabled", "PS2PRODUCTION" },
        { "PS2productionCELogoDisabled", "PS2CEPRODUCTION" },
        { "PDFCELicense", "PDFCELICENSE" },
        { "OverwriteOption", "NEWFILETOC" },
        { "OutputDir", "SAVETODISK" },
        { "OutputMode", "NEWFILES" },
        { "NewFileNameMethod", "NEWFILENAMEMETHOD" },
        { "OpenOutputFolder", "RUNVIEWER" },
        { "OpenDefViewerDisabled", "PDFOPENWITH" },
        { "ShowSaveAs", "SHOWSAVEAS" },
        { "MainDialogType", "MAINDIALOGTYPE" },
        { "OptionsDisabled", "OPTIONSDISABLED" },
        { "Pages", "PDFPAGESCOUNT" },
        { "MergePath", "MERGEPATH" },
        { "MergeWindowDisabled", "MERGEPROMPTDISABLE" }
    };

    /// <summary>
    /// Reads one INI value through GetPrivateProfileStringW into a 10,000-character buffer, so
    /// longer values are cut to fit. An absent key yields defaultValue. The API's character count
    /// is not used; ToString stops at the terminating null the API writes.
    /// </summary>
    public static string ReadIniString(string section, string key,
            string defaultValue, string filePath)
    {
        StringBuilder retVal = new StringBuilder(10000);

        GetPrivateProfileStringW(section, key, defaultValue, retVal,
            retVal.Capacity, filePath);
        return retVal.ToString();
    }

    /// <summary>
    /// Returns the default printer name, or empty text when GetDefaultPrinterW fails, for instance
    /// because no default is set or the name exceeds 300 characters.
    /// </summary>
    public static string GetDefaultPrinter()
    {
        StringBuilder printer = new StringBuilder(300);
        int bufFilled = 300;
        if (GetDefaultPrinterW(printer, ref bufFilled))
        {
            return printer.ToString();
        }
        else
        {
            return string.Empty;
        }
    }

    public static string[] GetBlackIcePrinterList()
    {
        IntPtr hstring = GetBlackIcePrinters();
        // The native text holds names separated by ';'. Example: "P1;P2" gives two entries; a
        // trailing ';' adds an empty last entry, and empty text gives one empty entry.
        String[] retValue = Marshal.PtrToStringUni(hstring).Split(new char[] {';'});
        // Freed only after PtrToStringUni has copied the text, so the returned array does not
        // depend on the native memory.
        PrinterNativeApi.GlobalFree(hstring);
        return retValue;
    }

    public static string GetOutputDirectoryText(IntPtr hDEVMODE)
    {
        // Copies the UTF-16 text up to the first null from the pointer GetOutputDirectory returns.
        return Marshal.PtrToStringUni(GetOutputDirectory(hDEVMODE));
    }

    public static bool IsOpenOutputFolder(IntPtr hDEVMODE)
    {
        // Starts at 0 and the call's own bool result is not checked, so the answer is true only
        // when the native side writes a nonzero value.
        int setting = 0;
        IsOpenOutputFolderEnabled(hDEVMODE, ref setting);

        return (setting != 0);
    }

    public static bool IsOpenDefViewer(IntPtr hDEVMODE)
    {
        // Same pattern as IsOpenOutputFolder: 0 means off, any other value means on.
        int setting = 0;
        IsOpenDefViewerEnabled(hDEVMODE, ref setting);

        return (setting != 0);
    }

    public static string GetMergeUtilityPath(IntPtr hDEVMODE)
    {
        StringBuilder szPath = new StringBuilder(300);
        int nLen = 300;

        // Empty text on failure is what MergeUtilityExists tests to skip the file check.
        if (GetMergeUtility(hDEVMODE, szPath, ref nLen))
        {
            return szPath.ToString();
        }
        return string.Empty;
    }

    public static bool MergeUtilityExists(IntPtr hDEVMODE)
    {
        // Empty text covers both 'nothing configured' and a failed lookup; both give false without
        // touching the file system, and any exception from File.Exists also gives false.
        string MergeUtility = GetMergeUtilityPath(hDEVMODE);
        if (MergeUtility == string.Empty)
        {
            return false;
        }
        try
        {
            return System.IO.File.Exists(MergeUtility);
        }
        catch
        {
            return false;
        }
    }

    public static string GetApplicationPathText(IntPtr hDEVMODE)
    {
        // Copies the text at the pointer GetApplicationPath returns, the same way
        // GetOutputDirectoryText does.
        return Marshal.PtrToStringUni(GetApplicationPath(hDEVMODE));
    }

    /// <summary>
    /// Reads the profile name at nIndex for a printer into a 500-character buffer; empty text
    /// stands for any failure the native call reports.
    /// </summary>
    public static string GetProfileNameAt(string szPrinterName, int nIndex)
    {
        StringBuilder profileName = new StringBuilder(500);
        int nLength = 500;

        if(GetProfileName(szPrinterName, nIndex, profileName, ref nLength))
        {
            return profileName.ToString();
        }
        return string.Empty;
    }

    /// <summary>
    /// Same 500-character pattern as GetProfileNameAt, for the profile last stored through
    /// SetLastSelectedProfile.
    /// </summary>
    public static string GetLastSelectedProfileName(string szPrinterName)
    {
        StringBuilder profileName = new StringBuilder(500);
        int nLength = 500;

        if (GetLastSelectedProfile(szPrinterName, profileName, ref nLength))
        {
            return profileName.ToString();
        }
        return string.Empty;
    }

    /// <summary>
    /// Passes the buffer first, then the application path and printer name, matching the native
    /// parameter order; empty text on failure.
    /// </summary>
    public static string GetProfileFileNameFor(string pSzAppPath, string szPrinterName)
    {
        StringBuilder profileFileName = new StringBuilder(500);

        if (GetProfileFileName(profileFileName, pSzAppPath, szPrinterName))
        {
            return profileFileName.ToString();
        }
        return string.Empty;
    }

    /// <summary>
    /// Output buffer first, then printer and profile name; 500 characters and empty text on
    /// failure.
    /// </summary>
    public static string GetProfileDescriptionFor(string szPrinterName, string szProfileName)
    {
        StringBuilder profileDesc = new StringBuilder(500);

        if (GetProfileDescription(profileDesc, szPrinterName, szProfileName))
        {
            return profileDesc.ToString();
        }
        return string.Empty;
    }

    /// <summary>
    /// Unlike most wrappers here the native result is ignored, so the caller gets whatever text
    /// sits in the buffer after the call; the next four SharePoint wrappers do the same.
    /// </summary>
    public static string GetSharePointServerText(IntPtr hDEVMODE)
    {
        StringBuilder result = new StringBuilder(500);
        int size = 500;
        GetSharePointServer(hDEVMODE, result, ref size);
        return result.ToString();
    }
    public static string GetSharePointDirectoryText(IntPtr hDEVMODE)
    {
        StringBuilder result = new StringBuilder(500);
        int size = 500;
        GetSharePointDirectory(hDEVMODE, result, ref size);
        return result.ToString();
    }
    public static string GetSharePointUserText(IntPtr hDEVMODE)
    {
        StringBuilder result = new StringBuilder(500);
        int size = 500;
        GetSharePointUser(hDEVMODE, result, ref size);
        return result.ToString();
    }
    public static string GetSharePointPassText(IntPtr hDEVMODE)
    {
        StringBuilder result = new StringBuilder(500);
        int size = 500;
        GetSharePointPass(hDEVMODE, result, ref size);
        return result.ToString();
    }
    public static string GetSharePointLogfileText(IntPtr hDEVMODE)
    {
        StringBuilder result = new StringBuilder(500);
        int size = 500;
        GetSharePointLogfile(hDEVMODE, result, ref size);
        return result.ToString();
    }
    /// <summary>
    /// Checks the result, unlike the SharePoint text wrappers above, so failure yields the empty
    /// text that SharePointProgramFileExists tests.
    /// </summary>
    public static string GetSharePointProgramFileText(IntPtr hDEVMODE)
    {
        StringBuilder result = new StringBuilder(300);
        int size = 300;

        if(GetSharePointProgramFile(hDEVMODE, result, ref size))
        {
            return result.ToString();
        }
        return string.Empty;
    }
    /// <summary>
    /// Empty path gives false without a file check; any exception from File.Exists also gives
    /// false.
    /// </summary>
    public static bool SharePointProgramFileExists(IntPtr hDEVMODE)
    {
        string programFile = GetSharePointProgramFileText(hDEVMODE);
        if (programFile == string.Empty)
        {
            return false;
        }
        try
        {
            return System.IO.File.Exists(programFile);
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// 10,000 characters, the largest buffer here apart from the mail body.
    /// </summary>
    public static string GetBarcodeValueText(IntPtr hDEVMODE)
    {
        StringBuilder result = new StringBuilder(10000);
        int size = 10000;

        if (GetBarcodeValue(hDEVMODE, result, ref size))
        {
            return result.ToString();
        }
        return string.Empty;
    }

    /// <summary>
    /// The native call runs first, then Enabled is tested, so true needs both a successful call and
    /// a nonzero value.
    /// </summary>
    public static bool IsSendInEmail(IntPtr hDEVMODE)
    {
        int Enabled = 0;

        return IsSendInEmailEnabled(hDEVMODE, ref Enabled) && Enabled != 0;
    }

    /// <summary>
    /// The SMTP and mail text wrappers from here on share one shape: a 1024-character buffer, its
    /// size as uint, and empty text when the call reports failure.
    /// </summary>
    public static string GetSmtpServerNameText(IntPtr hDEVMODE)
    {
        StringBuilder result = new StringBuilder(1024);
        uint size = 1024U;

        if (GetSMTPServerName(hDEVMODE, result, ref size))
        {
            return result.ToString();
        }
        return string.Empty;
    }
    public static string GetSmtpServerPortText(IntPtr hDEVMODE)
    {
        StringBuilder result = new StringBuilder(1024);
        uint size = 1024U;

        if (GetSMTPServerPort(hDEVMODE, result, ref size))
        {
            return result.ToString();
        }
        return string.Empty;
    }
    public static string GetSmtpServerUserText(IntPtr hDEVMODE)
    {
        StringBuilder result = new StringBuilder(1024);
        uint size = 1024U;

        if (GetSMTPServerUser(hDEVMODE, result, ref size))
        {
            return result.ToString();
        }
        return string.Empty;
    }
    public static string GetSmtpServerPwdText(IntPtr hDEVMODE)
    {
        StringBuilder result = new StringBuilder(1024);
        uint size = 1024U;

        if (GetSMTPServerPwd(hDEVMODE, result, ref size))
        {
            return result.ToString();
        }
        return string.Empty;
    }
    public static string GetEmailSenderNameText(IntPtr hDEVMODE)
    {
        StringBuilder result = new StringBuilder(1024);
        uint size = 1024U;

        if (GetEmailSenderName(hDEVMODE, result, ref size))
        {
            return result.ToString();
        }
        return string.Empty;
    }
    public static string GetEmailToText(IntPtr hDEVMODE)
    {
        StringBuilder result = new StringBuilder(1024);
        uint size = 1024U;

        if (GetEmailTo(hDEVMODE, result, ref size))
        {
            return result.ToString();
        }
        return string.Empty;
    }
    public static string GetEmailCcText(IntPtr hDEVMODE)
    {
        StringBuilder result = new StringBuilder(1024);
        uint size = 1024U;

        if (GetEmailCc(hDEVMODE, result, ref size))
        {
            return result.ToString();
        }
        return string.Empty;
    }
    public static string GetEmailBccText(IntPtr hDEVMODE)
    {
        StringBuilder result = new StringBuilder(1024);
        uint size = 1024U;

        if (GetEmailBcc(hDEVMODE, result, ref size))
        {
            return result.ToString();
        }
        return string.Empty;
    }
    public static string GetEmailSubjectText(IntPtr hDEVMODE)
    {
        StringBuilder result = new StringBuilder(1024);
        uint size = 1024U;

        if (GetEmailSubject(hDEVMODE, result, ref size))
        {
            return result.ToString();
        }
        return string.Empty;
    }
    /// <summary>
    /// Uses 65,536 characters instead of the 1024 used for the other mail fields.
    /// </summary>
    public static string GetEmailBodyText(IntPtr hDEVMODE)
    {
        StringBuilder result = new StringBuilder(65536);
        uint size = 65536U;

        if (GetEmailBody(hDEVMODE, result, ref size))
        {
            return result.ToString();
        }
        return string.Empty;
    }
    public static string GetEmailLogDirText(IntPtr hDEVMODE)
    {
        StringBuilder result = new StringBuilder(1024);
        uint size = 1024U;

        if (GetEmailLogDir(hDEVMODE, result, ref size))
        {
            return result.ToString();
        }
        return string.Empty;
    }
    public static string GetSmtpSenderEmailText(IntPtr hDEVMODE)
    {
        StringBuilder result = new StringBuilder(1024);
        uint size = 1024U;

        if (GetSMTPSenderEmail(hDEVMODE, result, ref size))
        {
            return result.ToString();
        }
        return string.Empty;
    }
    public static string GetEmailAuditLogDirText(IntPtr hDEVMODE)
    {
        StringBuilder result = new StringBuilder(1024);
        uint size = 1024U;

        if (GetEmailAuditLogDir(hDEVMODE, result, ref size))
        {
            return result.ToString();
        }
        return string.Empty;
    }
    /// <summary>
    /// Picks the native getter by process bitness: IntPtr.Size is 8 in a 64-bit process and 4 in a
    /// 32-bit one.
    /// </summary>
    public static string GetEmailProgramFileText(IntPtr hDEVMODE)
    {
        StringBuilder result = new StringBuilder(300);
        int size = 300;
        bool ret = false;
        if (IntPtr.Size == 8)
        {
            ret = GetEmailProgramFile64Bit(hDEVMODE, result, ref size);
        }
        else
        {
            ret = GetEmailProgramFile32Bit(hDEVMODE, result, ref size);
        }

        if (ret)
        {
            return result.ToString();
        }
        return string.Empty;
    }

    /// <summary>
    /// Empty path or any exception from File.Exists gives false.
    /// </summary>
    public static bool EmailProgramFileExists(IntPtr hDEVMODE)
    {
        string programFile = GetEmailProgramFileText(hDEVMODE);
        if (programFile == string.Empty)
        {
            return false;
        }
        try
        {
            return System.IO.File.Exists(programFile);
        }
        catch
        {
            return false;
        }
    }

    public static string GetOcrOutputDirText(IntPtr hDEVMODE)
    {
        StringBuilder result = new StringBuilder(300);
        int size = 300;

        if (GetOCROutputDir(hDEVMODE, result, ref size))
        {
            return result.ToString();
        }
        return string.Empty;
    }

    public static string GetOcrTextEditorText(IntPtr hDEVMODE)
    {
        StringBuilder result = new StringBuilder(300);
        int size = 300;

        if (GetOCRTextEditor(hDEVMODE, result, ref size))
        {
            return result.ToString();
        }
        return string.Empty;
    }
    public static string GetOcrLanguagesText(IntPtr hDEVMODE)
    {
        // 4000 characters for the raw text; GetOcrLanguageList reads with 10,000 instead.
        StringBuilder result = new StringBuilder(4000);
        int size = 4000;

        if (GetOCRLanguages(hDEVMODE, result, ref size))
        {
            return result.ToString();
        }
        return string.Empty;
    }
    /// <summary>
    /// Splits the list on ','. Example: "a,b" gives {"a","b"}; empty text from a successful call
    /// gives one empty entry, while a failed call gives an empty array.
    /// </summary>
    public static string[] GetOcrLanguageList(IntPtr hDEVMODE)
    {
        StringBuilder result = new StringBuilder(10000);
        int size = 10000;

        if (GetOCRLanguages(hDEVMODE, result, ref size))
        {
            return result.ToString().Split(new char[] { ',' });
        }
        return new String[0];
    }

    public static string GetOcrDllPathText(IntPtr hDEVMODE)
    {
        StringBuilder szPath = new StringBuilder(300);
        int nLen = 300;

        if (GetOCRDLLPath(hDEVMODE, szPath, ref nLen))
        {
            return szPath.ToString();
        }
        return string.Empty;
    }

    /// <summary>
    /// Same existence pattern as MergeUtilityExists, on the path from GetOcrDllPathText.
    /// </summary>
    public static bool OcrDllPathExists(IntPtr hDEVMODE)
    {
        string OCRDLLPath = GetOcrDllPathText(hDEVMODE);
        if (OCRDLLPath == string.Empty)
        {
            return false;
        }
        try
        {
            return System.IO.File.Exists(OCRDLLPath);
        }
        catch
        {
            return false;
        }
    }
    /// <summary>
    /// Linear scan of column 0 of NameTable; returns column 1 of the first matching row. Example:
    /// "MergePath" gives "MERGEPATH", and an unlisted key such as "Foo" comes back as "Foo".
    /// </summary>
    public static string ToDisplayName(String sKey)
    {
        for(int i=0; i<NameTable.GetLength(0); ++i)
        {
            if(NameTable[i, 0] == sKey)
            {
                return NameTable[i, 1];
            }
        }
        return sKey;
    }

    /// <summary>
    /// Reverse of ToDisplayName, scanning column 1. Example: "RUNVIEWER" gives "OpenOutputFolder";
    /// since unknown keys are echoed, a missing row cannot be told from a key that maps to itself.
    /// </summary>
    public static string ToInternalName(String sKey)
    {
        for (int i = 0; i < NameTable.GetLength(0); ++i)
        {
            if (NameTable[i, 1] == sKey)
            {
                return NameTable[i, 0];
            }
        }
        return sKey;
    }
    public static string GetFtpProgramFileText(IntPtr hDEVMODE)
    {
        StringBuilder result = new StringBuilder(300);
        int size = 300;

        if (GetFTPProgramFile(hDEVMODE, result, ref size))
        {
            return result.ToString();
        }
        return string.Empty;
    }

    /// <summary>
    /// Empty path or any exception from File.Exists gives false.
    /// </summary>
    public static bool FtpProgramFileExists(IntPtr hDEVMODE)
    {
        string programFile = GetFtpProgramFileText(hDEVMODE);
        if (programFile == string.Empty)
        {
            return false;
        }
        try
        {
            return System.IO.File.Exists(programFile);
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// The per-connection text wrappers share this shape: 1000 characters, nConnectionID passed
    /// through, empty text on failure.
    /// </summary>
    public static string GetFtpConnectionNameText(IntPtr hDEVMODE, int nConnectionID)
    {
        StringBuilder Result = new StringBuilder(1000);
        int Size = 1000;

        if (GetFTPConnectionName(hDEVMODE, nConnectionID, Result, ref Size))
        {
            return Result.ToString();
        }
        return string.Empty;
    }

    public static string GetFtpAddressText(IntPtr hDEVMODE, int nConnectionID)
    {
        StringBuilder Result = new StringBuilder(1000);
        int Size = 1000;

        if (GetFTPAddress(hDEVMODE, nConnectionID, Result, ref Size))
        {
            return Result.ToString();
        }
        return string.Empty;
    }

    public static string GetFtpUserNameText(IntPtr hDEVMODE, int nConnectionID)
    {
        StringBuilder Result = new StringBuilder(1000);
        int Size = 1000;

        if (GetFTPUserName(hDEVMODE, nConnectionID, Result, ref Size))
        {
            return Result.ToString();
        }
        return string.Empty;
    }

    public static string GetFtpPasswordText(IntPtr hDEVMODE, int nConnectionID)
    {
        StringBuilder Result = new StringBuilder(1000);
        int Size = 1000;

        if (GetFTPPassword(hDEVMODE, nConnectionID, Result, ref Size))
        {
            return Result.ToString();
        }
        return string.Empty;
    }

    public static string GetFtpRemoteDirectoryText(IntPtr hDEVMODE, int nConnectionID)
    {
        StringBuilder Result = new StringBuilder(1000);
        int Size = 1000;

        if (GetFTPRemoteDirectory(hDEVMODE, nConnectionID, Result, ref Size))
        {
            return Result.ToString();
        }
        return string.Empty;
    }

    public static string GetFtpProxyAddressText(IntPtr hDEVMODE, int nConnectionID)
    {
        StringBuilder Result = new StringBuilder(1000);
        int Size = 1000;

        if (GetFTPProxyAddress(hDEVMODE, nConnectionID, Result, ref Size))
        {
            return Result.ToString();
        }
        return string.Empty;
    }

    public static string GetFtpProxyUserNameText(IntPtr hDEVMODE, int nConnectionID)
    {
        StringBuilder Result = new StringBuilder(1000);
        int Size = 1000;

        if (GetFTPProxyUserName(hDEVMODE, nConnectionID, Result, ref Size))
        {
            return Result.ToString();
        }
        return string.Empty;
    }

    public static string GetFtpProxyPasswordText(IntPtr hDEVMODE, int nConnectionID)
    {
        StringBuilder Result = new StringBuilder(1000);
        int Size = 1000;

        if (GetFTPProxyPassword(hDEVMODE, nConnectionID, Result, ref Size))
        {
            return Result.ToString();
        }
        return string.Empty;
    }

    public static string GetFtpProxyDomainText(IntPtr hDEVMODE, int nConnectionID)
    {
        StringBuilder Result = new StringBuilder(1000);
        int Size = 1000;

        if (GetFTPProxyDomain(hDEVMODE, nConnectionID, Result, ref Size))
        {
            return Result.ToString();
        }
        return string.Empty;
    }

    public static string GetFtpLogFileText(IntPtr hDEVMODE, int nConnectionID)
    {
        StringBuilder Result = new StringBuilder(1000);
        int Size = 1000;

        if (GetFTPLogFile(hDEVMODE, nConnectionID, Result, ref Size))
        {
            return Result.ToString();
        }
        return string.Empty;
    }

    /// <summary>
    /// The per-connection integer wrappers return 0 both for a stored 0 and for a failed call.
    /// </summary>
    public static int GetFtpSecurityModeValue(IntPtr hDEVMODE, int nConnectionID)
    {
        int Result = 0;

        if (GetFTPSecurityMode(hDEVMODE, nConnectionID, ref Result))
        {
            return Result;
        }
        return 0;
    }

    public static int GetFtpPortValue(IntPtr hDEVMODE, int nConnectionID)
    {
        int Result = 0;

        if (GetFTPPort(hDEVMODE, nConnectionID, ref Result))
        {
            return Result;
        }
        return 0;
    }

    public static int GetFtpProxyPortValue(IntPtr hDEVMODE, int nConnectionID)
    {
        int Result = 0;

        if (GetFTPProxyPort(hDEVMODE, nConnectionID, ref Result))
        {
            return Result;
        }
        return 0;
    }

    public static int GetFtpProxyTypeValue(IntPtr hDEVMODE, int nConnectionID)
    {
        int Result = 0;

        if (GetFTPProxyType(hDEVMODE, nConnectionID, ref Result))
        {
            return Result;
        }
        return 0;
    }

    public static int GetFtpProxyAuthenticationValue(IntPtr hDEVMODE, int nConnectionID)
    {
        int Result = 0;

        if (GetFTPProxyAuthentication(hDEVMODE, nConnectionID, ref Result))
        {
            return Result;
        }
        return 0;
    }

    public static int GetFtpTrustCertificateValue(IntPtr hDEVMODE, int nConnectionID)
    {
        int Result = 0;

        if (GetFTPTrustCertificate(hDEVMODE, nConnectionID, ref Result))
        {
            return Result;
        }
        return 0;
    }

    public static int GetFtpTransferMethodValue(IntPtr hDEVMODE, int nConnectionID)
    {
        int Result = 0;

        if (GetFTPTransferMethod(hDEVMODE, nConnectionID, ref Result))
        {
            return Result;
        }
        return 0;
    }

    public static int GetFtpExistingFilesActionValue(IntPtr hDEVMODE, int nConnectionID)
    {
        int Result = 0;

        if (GetFTPExistingFilesAction(hDEVMODE, nConnectionID, ref Result))
        {
            return Result;
        }
        return 0;
    }

    public static string GetDebugLoggingDirectoryText(IntPtr hDEVMODE)
    {
        StringBuilder result = new StringBuilder(300);
        int size = 300;

        if (GetDebugLoggingDirectory(hDEVMODE, result, ref size))
        {
            return result.ToString();
        }
        return string.Empty;
    }

    /// <summary>
    /// Empty text on failure; the three INI helpers below read that as 'no INI file' and stop.
    /// </summary>
    public static string GetPrinterDriverIniFileNameText(IntPtr hDEVMODE)
    {
        StringBuilder result = new StringBuilder(300);
        int size = 300;

        if (GetPrinterDriverINIFileName(hDEVMODE, result, ref size))
        {
            return result.ToString();
        }
        return string.Empty;
    }
    /// <summary>
    /// Derives the cache INI path from the driver INI path. If the path contains a backslash
    /// followed by the standard INI file name, every occurrence is replaced by the cache file name,
    /// keeping the folder; the match is case-sensitive. Otherwise the file keeps its name but moves
    /// into a subfolder named by the literal, e.g. D:\cfg\x.ini becomes D:\cfg\&lt;that
    /// subfolder&gt;\x.ini.
    /// </summary>
    public static string GetPrinterDriverCacheIniPath(IntPtr hDEVMODE)
    {
        String sFileName = GetPrinterDriverIniFileNameText(hDEVMODE);

        if(sFileName == string.Empty)
        {
            return string.Empty;
        }
        if(sFileName.Contains(@"\BlackIceDEVMODE.ini"))
        {
            return sFileName.Replace(@"\BlackIceDEVMODE.ini", @"\BlackIceDEVMODE_CACHE.ini");
        }

        return System.IO.Path.Combine(System.IO.Path.GetDirectoryName(sFileName), @"BlackIceDEVMODE_CACHE", System.IO.Path.GetFileName(sFileName));
    }

    /// <summary>
    /// Reads SCRIPT/BARCODEVALUESOURCE with default 2 and clamps anything outside 0 to 3 back to 2:
    /// a stored 7 or -1 becomes 2, while 3 stays 3. Without an INI file name it returns 0 rather
    /// than 2, so callers see 0 for both 'no file' and a stored 0.
    /// </summary>
    public static Int32 GetPrinterDriverIniIntValue(IntPtr hDEVMODE)
    {
        string iniFileName = GetPrinterDriverIniFileNameText(hDEVMODE);
        if(iniFileName == string.Empty)
        {
            return 0;
        }
        Int32 nBarSrc = GetPrivateProfileIntW("SCRIPT", "BARCODEVALUESOURCE", 2, iniFileName);
        if (nBarSrc < 0 || nBarSrc > 3)
        {
            nBarSrc = 2;
        }
        return nBarSrc;
    }

    /// <summary>
    /// Writes the value into the driver INI and its cache copy, each only if that file already
    /// exists; the Exists checks keep WritePrivateProfileStringW, which creates a missing file,
    /// from making new INI files.
    /// </summary>
    public static bool WritePrinterDriverIniValues(IntPtr hDEVMODE, Int32 nValue)
    {
        string sFileName = GetPrinterDriverIniFileNameText(hDEVMODE);
        if (sFileName == string.Empty)
        {
            return false;
        }

        // Same 0 to 3 range that GetPrinterDriverIniIntValue enforces on read; out-of-range values
        // are refused before any file is touched.
        if(nValue < 0 || nValue>3)
        {
            return false;
        }

        // Derived from the same INI name, so it follows the replace-or-subfolder rule of
        // GetPrinterDriverCacheIniPath.
        string sCacheFile = GetPrinterDriverCacheIniPath(hDEVMODE);

        bool bRetVal = false;
        if (System.IO.File.Exists(sFileName))
        {
            bRetVal = WritePrivateProfileStringW("SCRIPT", "BARCODEVALUESOURCE", nValue.ToString(), sFileName) != 0;
        }
        else
        {
            bRetVal = false;
        }

        bool bCacheRetVal = false;
        if (System.IO.File.Exists(sCacheFile))
        {
            bCacheRetVal = WritePrivateProfileStringW("SCRIPT", "BARCODEVALUESOURCE", nValue.ToString(), sCacheFile) != 0;
        }
        else
        {
            bCacheRetVal = false;
        }

        // True only when both writes succeeded. Example: main file present and cache missing
        // updates the main file but returns false.
        return bRetVal & bCacheRetVal;
    }
	
    /// <summary>
    /// Calls the native GetPrinterDriverInfo with a 50-character and a 4096-character StringBuilder
    /// plus managed ints, then copies the text out and turns the last three ints into bools,
    /// nonzero meaning true. Every out parameter is assigned before the call because C# requires
    /// it; the native call then overwrites the ints passed by ref.
    /// </summary>
    public static bool GetPrinterDriverInfoDetails(String szPrinter, out Int32 pnOption, out String pszINI, out Int32 nLength, out Int32 pnIncXOffest, out Int32 pnIncYOffset,
        out Int32 pnWidth, out Int32 pnHeight, out String pszPFBuff, out Boolean pbIgnorePF, out Boolean pbIgnoreOrientation, out Boolean pbIgnoreOther )
    {
        pnOption = 0;
        StringBuilder pszINIbld = new StringBuilder(50);

        nLength = 0;

        pnIncXOffest = 0;

        pnIncYOffset = 0;

        pnWidth = 0;

        pnHeight = 0;

        StringBuilder pszPFBuff1 = new StringBuilder(4096);

        Int32 ignorePF = 0;
        Int32 ignoreOrientation = 0;
        Int32 ignoreOther = 0;

        // Its result is returned as is; the text and bool outs are filled even when it is false,
        // from whatever the buffers and ints then hold.
        bool retVal = GetPrinterDriverInfo(szPrinter, ref pnOption, pszINIbld, ref nLength, ref pnIncXOffest, ref pnIncYOffset, ref pnWidth, ref pnHeight, pszPFBuff1, ref ignorePF, ref ignoreOrientation, ref ignoreOther);

        pszINI = pszINIbld.ToString();
        pszPFBuff = pszPFBuff1.ToString();
        pbIgnorePF = ignorePF != 0;
        pbIgnoreOrientation = ignoreOrientation != 0;
        pbIgnoreOther = ignoreOther != 0;

        return retVal;
    }

    /// <summary>
    /// Enumerates agent printers through dEnumAgentPrintersW into three 500-character buffers and
    /// one 100-character buffer, which become szName, szDescr, szPortName and szPaths in that
    /// order. nStatus starts at 0 and is passed as the native length argument; phPrinters goes
    /// straight through by ref.
    /// </summary>
    public static bool GetAgentPrinters(ref IntPtr phPrinters, out String szName, out String szDescr, out String szPortName, out Int32 nStatus, out String szPaths)
    {
        StringBuilder pszPrinters = new StringBuilder(500);
        StringBuilder pszDrivers = new StringBuilder(500);
        StringBuilder pszPorts = new StringBuilder(500);
        StringBuilder pszPaths = new StringBuilder(100);
        nStatus = 0;

        bool retVal = dEnumAgentPrintersW(ref phPrinters, pszPrinters, pszDrivers, pszPorts, ref nStatus, pszPaths, IntPtr.Zero);
        szName = pszPrinters.ToString();
        szDescr = pszDrivers.ToString();
        szPortName = pszPorts.ToString();
        szPaths = pszPaths.ToString();

        return retVal;
    }
	
    /// <summary>
    /// Shows the printer's properties dialog over parentForm and saves what the user chose. Steps:
    /// load a settings handle, ask DocumentPropertiesW with mode 0 for the byte size, allocate that
    /// much unmanaged memory, call again with mode 14, and save only when the dialog returns 1.
    /// Mode 14 is DM_IN_BUFFER (8) plus DM_IN_PROMPT (4) plus DM_OUT_BUFFER (2): start from the
    /// loaded settings, prompt, then write the result.
    /// </summary>
    public static bool SaveDevMode(System.Windows.Forms.Form parentForm, string szPrinterName)
    {
        bool bRetVal = false;

        try
        {
            IntPtr hDEVMODE = LoadBlackIceDEVMODE(szPrinterName);

            // Mode 0 with a null output buffer returns the full byte size, driver-private data
            // included, so this allocation fits what mode 14 writes.
            IntPtr devModeData = Marshal.AllocHGlobal(DocumentPropertiesW(parentForm.Handle, IntPtr.Zero, szPrinterName, IntPtr.Zero, hDEVMODE, 0));
            // 1 is IDOK; Cancel returns another value, nothing is saved and bRetVal stays false.
            if (DocumentPropertiesW(parentForm.Handle, IntPtr.Zero, szPrinterName, devModeData, hDEVMODE, 14) == 1)
            {
                bRetVal = SaveBlackIceDEVMODE(szPrinterName, devModeData);
            }
            // Release and free run after either dialog outcome, once the saved buffer is no longer
            // needed.
            ReleaseBlackIceDEVMODE(hDEVMODE);
            Marshal.FreeHGlobal(devModeData);
        }
        catch
        {
            // Any exception, such as a native DLL that cannot be loaded, is reported here and the
            // method returns false.
            System.Windows.Forms.MessageBox.Show("Error No access to the printer driver DLL.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        }
        return bRetVal;
    }

    /// <summary>
    /// Picks a script name from bit flags. Bit 256 is tested first and chooses the ...toPRN names;
    /// bit 64 is consulted only when 256 is clear. Within a group the bits 1, 2, 4, 8 and 16 are
    /// tested in that order and the first set one wins. Example: 258 (256+2) gives ScriptPDFtoPRN,
    /// while 320 (256+64) with no low bit gives empty text because the 64 branch is never reached.
    /// </summary>
    public static string GetScriptProgramName(int nScriptValue)
    {
        if ((nScriptValue & 256) > 0)
        {
            if ((nScriptValue & 1) > 0)
            {
                return ("ScriptTIFFtoPRN");
            }
            else if ((nScriptValue & 2) > 0)
            {
                return ("ScriptPDFtoPRN");
            }
            else if ((nScriptValue & 4) > 0)
            {
                return ("ScriptPICTtoPRN");
            }
            else if ((nScriptValue & 8) > 0)
            {
                return ("ScriptTXTtoPRN");
            }
            else if ((nScriptValue & 16) > 0)
            {
                return ("ScriptPRN1toPRN");
            }
        }
        else if ((nScriptValue & 64) > 0)
        {
            // Bit 1024 turns the TIFF, PICT and PRN cases into ...toEmail names, and these pairs
            // are tested before the plain ...toFile cases. Example: 1089 (1024+64+1) gives
            // ScriptTIFFtoEmail, 65 gives ScriptTIFFtoFile, and 1090 (1024+64+2) gives
            // ScriptPDFtoFile because PDF has no mail case.
            if (((nScriptValue & 1) > 0) && ((nScriptValue & 1024) > 0))
            {
                return ("ScriptTIFFtoEmail");
            }
            else if (((nScriptValue & 4) > 0) && ((nScriptValue & 1024) > 0))
            {
                return ("ScriptPICTtoEmail");
            }
            else if (((nScriptValue & 16) > 0) && ((nScriptValue & 1024) > 0))
            {
                return ("ScriptPRNtoEmail");
            }
            else if ((nScriptValue & 1) > 0)
            {
                return ("ScriptTIFFtoFile");
            }
            else if ((nScriptValue & 2) > 0)
            {
                return ("ScriptPDFtoFile");
            }
            else if ((nScriptValue & 4) > 0)
            {
                return ("ScriptPICTtoFile");
            }
            else if ((nScriptValue & 8) > 0)
            {
                return ("ScriptTXTtoFile");
            }
            else if ((nScriptValue & 16) > 0)
            {
                return ("ScriptPRNToFile");
            }
        }
        // Reached when neither group bit is set or no low bit matches inside the chosen group.
        return (string.Empty);
    }

    /// <summary>
    /// Maps false to "StartGDIIO" and true to "StartPDFIO".
    /// </summary>
    public static string BoolToText(bool mValue)
    {
        if (mValue == false)
        {
            return "StartGDIIO";
        }
        else
        {
            return "StartPDFIO";
        }
    }

    /// <summary>
    /// Checks a typed file path, showing a message box for the first problem and returning false;
    /// true means the file exists and opens for reading. Checks run on a working copy with '$'
    /// replaced and environment variables expanded, while the caller's string stays as typed.
    /// </summary>
    public static bool ValidateInputFilePath(ref string sPath)
    {
        string sTempPath = sPath;

        try
        {
            if (sPath == null || sPath == string.Empty)
            {
                System.Windows.Forms.MessageBox.Show("Please enter a valid path to file.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }
            // Lets a path be typed with '$' in place of backslashes: $$srv$share$a.txt becomes
            // \\srv\share\a.txt before any check runs.
            string sTemp = (sPath.Replace("$", @"\"));
            // Unknown %NAME% references stay unexpanded, so the '%' test that follows rejects
            // them.
            sTemp = System.Environment.ExpandEnvironmentVariables(sTemp);
            // Rejecting ':' also rejects drive-letter paths such as C:\a.txt; with the rooted test
            // below, only paths that start with a double backslash get past.
            if (sTemp.Contains("%") || sTemp.Contains("$") || sTemp.Contains("<") || sTemp.Contains(">") || sTemp.Contains("|") || sTemp.Contains("?") || sTemp.Contains(":"))
            {
                System.Windows.Forms.MessageBox.Show("Illegal Windows path character used, paths cannot contain '%', '$', '<', '>', '|', '?', or ':'.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }

            // Rejects text starting with '.', '/' or a single '\', and anything not rooted.
            // Example: \share\a.txt fails while \\srv\share\a.txt passes. An expanded text that
            // came out empty would throw on sTemp[0] and end in the catch block.
            if (sTemp[0] == '.' || sTemp[0] == '/' || (sTemp[0] == '\\' && ((sTemp.Length == 1) || sTemp[1] != '\\')) || !System.IO.Path.IsPathRooted(sTemp))
            {
                System.Windows.Forms.MessageBox.Show("A valid path is required. \nPath may not be relative, or UNC format must have a file name.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }
            //Check if the file exists

            if (!System.IO.File.Exists(sTemp))
            {
                System.Windows.Forms.MessageBox.Show("File could not be found.\n" + sTemp, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return false;
            }
            else //Check if the file can be opened
            {
                // Opening and closing at once proves read access; a denied or locked file throws
                // into the catch block, which reports an invalid file name.
                System.IO.File.OpenRead(sTemp).Close();
            }
        }
        catch
        {
            System.Windows.Forms.MessageBox.Show("Invalid file name: " + sPath, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            return false;
        }

        // sTempPath still holds the input, so the caller gets back the text it passed, not the
        // expanded form.
        sPath = sTempPath;
        return true;
    }

    /// <summary>
    /// Same checks and messages as ValidateInputFilePath, except that the existing file has to open
    /// for writing instead of reading.
    /// </summary>
    public static bool ValidateOutputFilePath(ref string sPath)
    {
        string sTempPath = sPath;

        try
        {
            if (sPath == null || sPath == string.Empty)
            {
                System.Windows.Forms.MessageBox.Show("Please enter a valid path to file.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }
            string sTemp = (sPath.Replace("$", @"\"));
            sTemp = System.Environment.ExpandEnvironmentVariables(sTemp);
            if (sTemp.Contains("%") || sTemp.Contains("$") || sTemp.Contains("<") || sTemp.Contains(">") || sTemp.Contains("|") || sTemp.Contains("?") || sTemp.Contains(":"))
            {
                System.Windows.Forms.MessageBox.Show("Illegal Windows path character used, paths cannot contain '%', '$', '<', '>', '|', '?', or ':'.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }

            if (sTemp[0] == '.' || sTemp[0] == '/' || (sTemp[0] == '\\' && ((sTemp.Length == 1) || sTemp[1] != '\\')) || !System.IO.Path.IsPathRooted(sTemp))
            {
                System.Windows.Forms.MessageBox.Show("A valid path is required. \nPath may not be relative, or UNC format must have a file name.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }
            //Check if the file exists

            if (!System.IO.File.Exists(sTemp))
            {
                System.Windows.Forms.MessageBox.Show("File could not be found.\n" + sTemp, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return false;
            }
            else //Check if the file can be opened
            {
                // OpenWrite opens without truncating, so closing at once leaves the file's
                // contents as they were.
                System.IO.File.OpenWrite(sTemp).Close();
            }
        }
        catch
        {
            System.Windows.Forms.MessageBox.Show("Invalid file name: " + sPath, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            return false;
        }

        sPath = sTempPath;
        return true;
    }

    /// <summary>
    /// Like ValidateOutputFilePath, except that a missing file is accepted when its folder passes
    /// ValidateOutputDirectory, which may offer to create that folder.
    /// </summary>
    public static bool ValidateWritableFilePath(ref string sPath)
    {
        string sTempPath = sPath;

        try
        {
            if (sPath == null || sPath == string.Empty)
            {
                System.Windows.Forms.MessageBox.Show("Please enter a valid path to file.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }
            string sTemp = (sPath.Replace("$", @"\"));
            sTemp = System.Environment.ExpandEnvironmentVariables(sTemp);
            if (sTemp.Contains("%") || sTemp.Contains("$") || sTemp.Contains("<") || sTemp.Contains(">") || sTemp.Contains("|") || sTemp.Contains("?") || sTemp.Contains(":"))
            {
                System.Windows.Forms.MessageBox.Show("Illegal Windows path character used, paths cannot contain '%', '$', '<', '>', '|', '?', or ':'.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }

            if (sTemp[0] == '.' || sTemp[0] == '/' || (sTemp[0] == '\\' && ((sTemp.Length == 1) || sTemp[1] != '\\')) || !System.IO.Path.IsPathRooted(sTemp))
            {
                System.Windows.Forms.MessageBox.Show("A valid path is required. \nPath may not be relative, or UNC format must have a file name.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }
            //Check if the file exists

            if (!System.IO.File.Exists(sTemp))
            {
                // GetFullPath normalises the path before its folder is taken. The message text is
                // passed as szName, so it appears inside ValidateOutputDirectory's own messages.
                string sDir = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(sTemp));
                if (ValidateOutputDirectory("Ensure that the directory \nexists and is accessible.", ref sDir))
                {
                    // Hands back the caller's original text, as the normal exit at the end does.
                    sPath = sTempPath;
                    return true;
                }
                return false;
            }
            else //Check if the file can be opened
            {
                System.IO.File.OpenWrite(sTemp).Close();
            }
        }
        catch
        {
            System.Windows.Forms.MessageBox.Show("Invalid file name: " + sPath, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            return false;
        }

        sPath = sTempPath;
        return true;
    }

    /// <summary>
    /// Checks a folder path, offers to create it when missing and proves write access by writing
    /// and deleting a scratch file; szName only labels the messages. Returns true with the caller's
    /// text unchanged, or false after a message box.
    /// </summary>
    public static bool ValidateOutputDirectory(string szName, ref string sPath)
    {
        string sTempPath = sPath;

        try
        {
            if (sPath == null || sPath == string.Empty)
            {
                System.Windows.Forms.MessageBox.Show("Please enter a valid path for '" + szName + "' file.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }

            string sTemp = (sPath.Replace("$", @"\"));
            sTemp = System.Environment.ExpandEnvironmentVariables(sTemp);
            // The trailing '\' lets the scratch file name be appended directly: \\srv\share\out
            // becomes \\srv\share\out\ before that happens.
            if (!sTemp.EndsWith(@"\"))
            {
                sTemp += @"\";
            }
            if (sTemp.Contains("%") || sTemp.Contains("$") || sTemp.Contains("<") || sTemp.Contains(">") || sTemp.Contains("|") || sTemp.Contains("?") || sTemp.Contains(":"))
            {
                System.Windows.Forms.MessageBox.Show("Illegal Windows path character used in path for '" + szName + "', paths cannot contain '%', '$', '<', '>', '|', '?', or ':'."
                    + "\nDouble click to modify path.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }

            if (sTemp[0] == '.' || sTemp[0] == '/' || (sTemp[0] == '\\' && ((sTemp.Length == 1) || sTemp[1] != '\\')) || !System.IO.Path.IsPathRooted(sTemp))
            {
                System.Windows.Forms.MessageBox.Show("A valid UNC path is required for '" + szName + "'."
                + "\nDouble click to modify path.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }
            //Check if the path to file exists

            if (!System.IO.Directory.Exists(sTemp))
            {
                // Only Yes creates the folder; No returns false with no further message, and a
                // creation failure shows the exception text.
                if (System.Windows.Forms.MessageBox.Show("Directory could not be found for '" + szName + "'"
                    + "\n Do you want to creat missing folder?", "Error", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    try
                    {
                        System.IO.Directory.CreateDirectory(sTemp);
                    }
                    catch (System.Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show("Couldn't create folder. \n" + ex.Message + "\n"
                            + "Double click to modify", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            //Check if the path is accesible and data can be written to it
            try
            {
                // GetRandomFileName gives a name unlikely to clash with existing files. Writing
                // and deleting it exercises both create and delete rights, and a failure in either
                // is reported as an inaccessible folder.
                string sTestFile = (sTemp + System.IO.Path.GetRandomFileName());
                System.IO.File.WriteAllText(sTestFile, "Testing data writting to path from Screwindows");
                System.IO.File.Delete(sTestFile);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Couldn't access folder.\n"
                    + " Click GUI button to specify another folder.\n"
                    + "Double click to modify.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return false;
            }
        }
        catch
        {
            // The outer catch covers failures in the earlier steps, such as indexing an empty
            // expanded path.
            System.Windows.Forms.MessageBox.Show("Invalid directory name: " + sPath, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            return false;
        }

        sPath = sTempPath;
        return true;
    }

    /// <summary>
    /// Maps a GetFileFormat value from 0 to 38 to a display label; any other value gives "Unknown
    /// file format: " plus the number, e.g. 39 gives "Unknown file format: 39".
    /// </summary>
    public static string GetFileFormatName(int nFileFormat)
    {
        string sValue;
        switch (nFileFormat)
        {
            case 0:
                {
                    sValue = "Tagged Image File Format (*.tif)";
                    break;
                }
            case 1:
                {
                    sValue = "TIFF Revision 6.0 (*.tif)";
                    break;
                }
            case 2:
                {
                    sValue = "FAX Group 3 (*.tif)";
                    break;
                }
            case 3:
                {
                    sValue = "FAX Group 4 (*.tif)";
                    break;
                }
            case 4:
                {
                    sValue = "JBIG2 Encoded Image (*.jb2)";
                    break;
                }
            case 5:
                {
                    sValue = "Tagged Image File Format Monochrome (*.tif)";
                    break;
                }
            case 6:
                {
                    sValue = "Zip Compresed Tagged Image File Format (*.tif)";
                    break;
                }
            case 7:
                {
                    sValue = "Portable Network Graphics (*.png)";
                    break;
                }
            case 8:
                {
                    sValue = "Adobe PDF (*.pdf)";
                    break;
                }
            case 9:
                {
                    sValue = "Richt Text Format (*.rtf)";
                    break;
                }
            case 10:
                {
                    sValue = "Plain Text (*.txt)";
                    break;
                }
            case 11:
                {
                    sValue = "Graphics Interchange Format (*.gif)";
                    break;
                }
            case 12:
                {
                    sValue = "TARGA Format (*.tga)";
                    break;
                }
            case 13:
                {
                    sValue = "JPEG File Interchange Format (*.jpg)";
                    break;
                }
            case 14:
                {
                    sValue = "AutoCAD Drawing Exchange Format (*.dxf)";
                    break;
                }
            case 15:
                {
                    sValue = "Computer Graphics Metafile Format (*.cgm)";
                    break;
                }
            case 16:
                {
                    sValue = "Macintosh PICT (*.pct)";
                    break;
                }
            case 17:
                {
                    sValue = "High Efficiency Image File Format (*.heif)";
                    break;
                }
            case 18:
                {
                    sValue = "PostScript Language Level 1 Image Settings (*.eps)";
                    break;
                }
            case 19:
                {
                    sValue = "PostScript Language Level 1 Make Original (*.eps)";
                    break;
                }
            case 20:
                {
                    sValue = "PostScript Language Level 2 Image Settings (*.eps)";
                    break;
                }
            case 21:
                {
                    sValue = "PostScript Language Level 2 Make Original (*.eps)";
                    break;
                }
            case 22:
                {
                    sValue = "PostScript Language Level 2 (*.eps)";
                    break;
                }
            case 23:
                {
                    sValue = "PostScript Language Level 3 (*.eps)";
                    break;
                }
            case 24:
                {
                    sValue = "Word 2003 Document (*.doc)";
                    break;
                }
            case 25:
                {
                    sValue = "Word 2007 or later Document (*.docx)";
                    break;
                }
            case 26:
                {
                    sValue = "Excel 2003 Document (*.xls)";
                    break;
                }
            case 27:
                {
                    sValue = "Excel 2007 or later Document (*.xlsx)";
                    break;
                }
            case 28:
                {
                    sValue = "PowerPoint 2003 or later Document (*.ppt)";
                    break;
                }
            case 29:
                {
                    sValue = "PowerPoint 2007 or later Document (*.pptx)";
                    break;
                }
            case 30:
                {
                    sValue = "PowerPoint 2003 or later Document Immediate (*.ppt)";
                    break;
                }
            case 31:
                {
                    sValue = "PowerPoint 2007 or later Document Immediate (*.pptx)";
                    break;
                }
            case 32:
                {
                    sValue = "Graphical Document Image Properties (*.bmp)";
                    break;
                }
            case 33:
                {
                    sValue = "Bitmapped Document Image Properties (*BMP)";
                    break;
                }
            case 34:
                {
                    sValue = "AFP Document Image Properties (*.afp)";
                    break;
                }
            case 35:
                {
                    sValue = "PS (Postscript) Document Image Properties (*.ps)";
                    break;
                }
            case 36:
                {
                    sValue = "SDF Document Image Properties (*.sdf)";
                    break;
                }
            case 37:
                {
                    sValue = "JPEG 2000 Document Image Properties (*.jp2)";
                    break;
                }
            case 38:
                {
                    sValue = "SVG Document Image Properties (*.svg)";
                    break;
                }
            default:
                {
                    sValue = "Unknown file format: " + nFileFormat.ToString();
                    break;
                }
        }
        return sValue;
    }


    /// <summary>
    /// The switch lists 0, 2, 1, 3, but the mapping is 0 to 16 colors, 1 to 2 colors, 2 to 4 colors
    /// and 3 to 256 colors; any other value comes back as its digits, e.g. 24 gives "24".
    /// </summary>
    public static string GetColorDepthName(int nColorDepth)
    {
        switch (nColorDepth)
        {
            case 0:
                {
                    return "16 colors";
                }
            case 2:
                {
                    return "4 colors";
                }
            case 1:
                {
                    return "2 colors";
                }
            case 3:
                {
                    return "256 colors";
                }
            default:
                {
                    return nColorDepth.ToString();
                }
        }
    }

    /// <summary>
    /// Case-insensitive name match against the installed printers, done by lowercasing both sides;
    /// the first match returns true. With any printer installed, a null szPrinter throws at
    /// ToLower.
    /// </summary>
    public static bool PrinterIsInstalled(String szPrinter)
    {
        foreach(String sPrinter in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
        {
            if(sPrinter.ToLower() == szPrinter.ToLower())
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Tests whether the current process identity holds the built-in Administrators role.
    /// </summary>
    public static bool IsRunningAsAdministrator()
    {
        WindowsIdentity identity = WindowsIdentity.GetCurrent();
        WindowsPrincipal principal = new WindowsPrincipal(identity);
        return principal.IsInRole(WindowsBuiltInRole.Administrator);
    }

    /// <summary>
    /// Maps GetBarcodeType to a label, and for type 3 also reads Get1DBarcodeSubtype and maps
    /// subtypes 0 to 11. Types outside 0 to 3 and subtypes outside 0 to 11 end at "Unknown barcode
    /// type". Some codes share a label: types 0 and 2, and subtypes 1, 6, 7 and 8.
    /// </summary>
    public static string GetBarcodeTypeName(IntPtr hDEVMODE)
    {
        int nType = GetBarcodeType(hDEVMODE);
        switch (nType)
        {
            case 0:
                {
                    return "256 UCC EAN Barcode";
                }
            case 1:
                {
                    return "16K Barcode";
                }
            case 2:
                {
                    return "256 UCC EAN Barcode";
                }
            case 3:
                {
                    nType = Get1DBarcodeSubtype(hDEVMODE);
                    switch (nType)
                    {
                        case 0:
                            {
                                return "39 Barcode";
                            }
                        case 1:
                            {
                                return "39 CheckDigit Verification";
                            }
                        case 2:
                            {
                                return "39C Barcode";
                            }
                        case 3:
                            {
                                return "39C+ Barcode";
                            }
                        case 4:
                            {
                                return "2 of 5 Barcode";
                            }
                        case 5:
                            {
                                return "2 of 5 CheckDigit Verification";
                            }
                        case 6:
                            {
                                return "39 CheckDigit Verification";
                            }
                        case 7:
                            {
                                return "39 CheckDigit Verification";
                            }
                        case 8:
                            {
                                return "39 CheckDigit Verification";
                            }
                        case 9:
                            {
                                return "128 Barcode";
                            }
                        case 10:
                            {
                                return "EAN-8";
                            }
                        case 11:
                            {
                                return "EAN-13";
                            }
                    }
                    // Leaves the outer switch so an unmatched subtype reaches the unknown label.
                    break;
                }
        }
        return "Unknown barcode type";
    }

    /// <summary>
    /// ORs ES_NUMBER into the text box's native style so it accepts only digit keys; reading Handle
    /// creates the native window if it does not exist yet.
    /// </summary>
    public static void SetNumericTextBox(System.Windows.Forms.TextBox textBox)
    {
        int winLong = GetWindowLong(textBox.Handle, GWL_STYLE);
        SetWindowLong(textBox.Handle, GWL_STYLE, winLong | ES_NUMBER);
    }

    /// <summary>
    /// Delegates to EmailAddressValidator.IsValid with the text exactly as given, without trimming.
    /// </summary>
    public static bool IsValidEmailAddress(String szAddress)
    {
        EmailAddressValidator validator = new EmailAddressValidator();
        return validator.IsValid(szAddress);
    }

    public static bool AreValidEmailAddresses(String szAddresses)
    {
        EmailAddressValidator validator = new EmailAddressValidator();
        char[] separator = new char[] {',' , ';' };
        foreach(String szAddress in szAddresses.Split(separator))
        {
            if (validator.IsValid(szAddress.Trim()) == false)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Encodes text as hex: each character is XORed with 165 and written as two uppercase hex
    /// digits, so n characters give 2n digits. Example: 'A' is 65, 65 XOR 165 is 228, which is E4,
    /// so "A" encodes to "E4". Null or empty text gives empty text.
    /// </summary>
    public static String EncodeHexText(String sText)
    {
        char[] bChars;
        char[] hexValues = new char[2] { '0', '0' };
        string hex = "0123456789ABCDEF";
        int nXorKey = 165;

        if(sText == null || sText==string.Empty)
        {
            return string.Empty;
        }
        // Two hex digits hold one byte: a text with characters above 255 is written as its UTF-8 bytes.
        if (sText.Any(c => c > 255))
        {
            // Text with no character above 255 skips this and is encoded character by character.
            // So 'é' (233) alone encodes to "4C", but next to a character above 255 it becomes its
            // UTF-8 bytes C3 A9 and encodes to "660C".
            sText = new string(Array.ConvertAll(Encoding.UTF8.GetBytes(sText), b => (char)b));
        }
        bChars = new char[2 * sText.Length];
        for (int i = 0; i < sText.Length; ++i)
        {          
            // After the XOR the value stays between 0 and 255, so it always fits two hex digits.
            int value = sText[i];
            value = value ^ nXorKey;

            int j = 1;
            // Fills digits from the right: value % 16 goes to position 1, then value / 16 to
            // position 0. Example: 228 gives '4' then 'E'. A value of 0, from character 165, skips
            // the loop and stays "00".
            while(value!=0)
            {
                hexValues[2-j]=hex[value%16];
                value = value/16;
                ++j;
            }

            bChars[2*i] = hexValues[0];
            bChars[2*i + 1] = hexValues[1];

            // Reset so a one-digit value in the next character keeps a leading zero, e.g. 5
            // becomes "05".
            hexValues[0] = hexValues[1] = '0';
        }
        return new string(bChars).TrimEnd('\0');
    }

    //Member Classes

    public sealed class ProfileEntry
    {
        /// <summary>
        /// Plain data holder with public fields and no checks; the string fields start as null and
        /// Order as 0.
        /// </summary>
        public string Name;

        public string Value;

        public string Details;

        public Int32 Order;

        public string Note;

    }

    /// <summary>
    /// Owns a settings handle loaded for one printer plus driver details read once at construction.
    /// The finalizer releases the handle, so it stays usable only while the object is reachable and
    /// is freed at a time the garbage collector chooses; GetDevModeHandle returns that same handle.
    /// </summary>
    public sealed class PrinterProfile
    {
        private string printerName;

        private IntPtr devModeHandle;

        private Int32 driverVersion;

        private string driverName;

        private Int32 driverFlags;

        private int driverColorDepth;

        private int driverCopies;

        private int driverPaperSize;

        private int driverResolution;

        private string driverDescription;

        private bool driverColor;

        private bool driverDuplex;

        private bool driverCollated;

        public PrinterProfile(string szPrinter)
        {
            this.printerName = szPrinter;
            this.devModeHandle = PrinterNativeApi.LoadBlackIceDEVMODE(szPrinter);

            // Fields fill by position from GetPrinterDriverInfoDetails: driverVersion gets
            // pnOption, driverName the INI text, driverFlags nLength, the next four ints the
            // offsets and sizes, driverDescription the PF buffer text and the three bools the
            // ignore flags. The bool result is discarded.
            PrinterNativeApi.GetPrinterDriverInfoDetails(szPrinter, out driverVersion, out driverName, out driverFlags, out driverColorDepth, out driverCopies, out driverPaperSize, out driverResolution, out driverDescription, out driverColor, out driverDuplex, out driverCollated);
        }

        ~PrinterProfile()
        {
           // Skips the release when loading returned IntPtr.Zero.
           if(devModeHandle != IntPtr.Zero)
            {
                ReleaseBlackIceDEVMODE(this.devModeHandle);
            }
        }

        public string GetPrinterName()
        {
            return this.printerName;
        }

        public IntPtr GetDevModeHandle()
        {
            return this.devModeHandle;
        }

        public Int32 GetDriverVersion()
        {
            return this.driverVersion;
        }

        public string GetDriverName()
        {
            return this.driverName;
        }

        public Int32 GetDriverFlags()
        {
            return this.driverFlags;
        }

        public int GetDriverColorDepth()
        {
            return driverColorDepth;
        }

        public int GetDriverCopies()
        {
            return driverCopies;
        }

        public int GetDriverPaperSize()
        {
            return driverPaperSize;
        }

        public int GetDriverResolution()
        {
            return driverResolution;
        }

        public string GetDriverDescription()
        {
            return driverDescription;
        }

        public bool IsDriverColor()
        {
            return driverColor;
        }

        public bool IsDriverDuplex()
        {
            return driverDuplex;
        }

        public bool IsDriverCollated()
        {
            return driverCollated;
        }
    }

    /// <summary>
    /// Mutable holder of mail server settings; the default constructor starts with empty strings,
    /// port 25 and SSL off.
    /// </summary>
    public sealed class DocumentOptions
    {

        public string ServerName;

        public int Port;

        public string SenderEmail;

        public string UserName;

        public string Password;

        public bool UseSsl;

        public DocumentOptions()
        {
            this.ServerName = string.Empty;

            // 25 is the standard SMTP port.
            this.Port = 25;

            this.SenderEmail = string.Empty;

            this.UserName = string.Empty;

            this.Password = string.Empty;

            this.UseSsl = false;
        }

        /// <summary>
        /// Copy constructor built on CopyFrom; a null argument throws there.
        /// </summary>
        public DocumentOptions(PrinterNativeApi.DocumentOptions other)
        {
            CopyFrom(other);
        }

        /// <summary>
        /// Copies all six fields; strings are immutable, so sharing their references behaves like
        /// copying them.
        /// </summary>
        public void CopyFrom(PrinterNativeApi.DocumentOptions other)
        {
            this.ServerName = other.ServerName;
            this.Port = other.Port;
            this.SenderEmail = other.SenderEmail;
            this.UserName = other.UserName;
            this.Password = other.Password;
            this.UseSsl = other.UseSsl;
        }

        /// <summary>
        /// Field-by-field equality with ordinal string comparison through ==, where two nulls
        /// compare equal; Equals and GetHashCode are not overridden, so collections do not use this
        /// comparison.
        /// </summary>
        public bool IsSameAs(PrinterNativeApi.DocumentOptions other)
        {
            return this.ServerName == other.ServerName && this.Port == other.Port && this.SenderEmail == other.SenderEmail &&
                this.UserName == other.UserName && this.Password == other.Password && this.UseSsl == other.UseSsl;
        }

    }
}
