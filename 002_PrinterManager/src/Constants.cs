using System.Windows.Forms;

/// <summary>
/// Константы формы настройки прокси-сервера печати
/// </summary>
internal static class Constants
{
    public const string msgBoxCaption = "Printer Manager";

    public const string ProxyPrintingMutex = "PrinterManager.ProxyPrinting";

    /// <summary>
    /// Read once, on first use of the class; it holds the folder of the running executable.
    /// </summary>
    public static readonly string ContextPath = Application.StartupPath;
}
