public sealed partial class SettingsPanel2 : System.Windows.Forms.UserControl, IConfigurable
{
    private string sOutputFolderPath = System.String.Empty;
    private bool bOutputDataFiles;
    private bool bExportImageFiles;
    private bool bConvertMetafileToPDF;
    private bool bAppendPrinterName;
    private bool bConvertMetafileToPDFTif;
    private string sExecutablePath = System.String.Empty;
    private string sPrintingTipsUrl = System.String.Empty;
    
    private System.EventHandler changedHandlers;
    private System.EventHandler appliedHandlers;
    private System.EventHandler<ItemChangedArgs> itemChangedHandlers;
    private System.EventHandler closedHandlers;

    #region Fields

    private PrinterNativeApi.PrinterProfile oCurrentPrinter = null;

    #endregion

    #region Constructor

    /// <summary>
    /// Initializes a new instance of the SettingsPanel2 class.
    /// </summary>
    public SettingsPanel2()
        : base()
    {
        InitializeComponent();
    }

    #endregion

    #region Events

    /// <summary>
    /// Adds a handler that is called when any data has been changed.
    /// </summary>
    public void AddChanged(System.EventHandler handler)
    {
        this.changedHandlers = (System.EventHandler)System.Delegate.Combine(this.changedHandlers, handler);
    }

    /// <summary>
    /// Removes a handler that is called when any data has been changed.
    /// </summary>
    public void RemoveChanged(System.EventHandler handler)
    {
        this.changedHandlers = (System.EventHandler)System.Delegate.Remove(this.changedHandlers, handler);
    }

    /// <summary>
    /// Adds a handler that is called when the reset printer scheduler button is clicked.
    /// </summary>
    public void AddApplied(System.EventHandler handler)
    {
        this.appliedHandlers = (System.EventHandler)System.Delegate.Combine(this.appliedHandlers, handler);
    }

    /// <summary>
    /// Removes a handler that is called when the reset printer scheduler button is clicked.
    /// </summary>
    public void RemoveApplied(System.EventHandler handler)
    {
        this.appliedHandlers = (System.EventHandler)System.Delegate.Remove(this.appliedHandlers, handler);
    }

    public void AddItemChanged(System.EventHandler<ItemChangedArgs> handler)
    {
        this.itemChangedHandlers = (System.EventHandler<ItemChangedArgs>)System.Delegate.Combine(this.itemChangedHandlers, handler);
    }

    public void RemoveChanged(System.EventHandler<ItemChangedArgs> handler)
    {
        this.itemChangedHandlers = (System.EventHandler<ItemChangedArgs>)System.Delegate.Remove(this.itemChangedHandlers, handler);
    }

    public void AddPropertiesRequested(System.EventHandler handler)
    {
        this.closedHandlers = (System.EventHandler)System.Delegate.Combine(this.closedHandlers, handler);
    }

    public void RemoveClosed(System.EventHandler handler)
    {
        this.closedHandlers = (System.EventHandler)System.Delegate.Remove(this.closedHandlers, handler);
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Initializes the printer user control with the current configuration.
    /// </summary>
    public void ResetToSaved()
    {
        this.txtOutputFolderPath.Text = this.sOutputFolderPath;
        this.chkExportImageFiles.Checked = this.bExportImageFiles;
        this.chkOutputDataFiles.Checked = this.bOutputDataFiles;
        this.chkConvertMetafileToPDF.Checked = this.bConvertMetafileToPDF;
        this.chkAppendPrinterName.Checked = this.bAppendPrinterName;
        this.txtExecutablePath.Text = this.sExecutablePath;
        this.chkConvertMetafileToPDFTif.Checked = this.bConvertMetafileToPDFTif;
    }

    /// <summary>
    /// Gets the data in the control as the string configuration settings format.
    /// </summary>
    public string GetChangeDescription()
    {
        if (!this.CanApply())
            return System.String.Empty;
        System.String oConfigurationSetting = StringDecoder.DecodeString(-709450267);
        if (this.sOutputFolderPath != this.txtOutputFolderPath.Text)
        {
            oConfigurationSetting += StringDecoder.DecodeString(-709450300) + this.txtOutputFolderPath.Text + StringDecoder.DecodeString(-709432322);
        }
        if (this.chkOutputDataFiles.Checked != this.bOutputDataFiles)
        {
            oConfigurationSetting += StringDecoder.DecodeString(-709451205) + PrinterNativeApi.BoolToText(this.chkOutputDataFiles.Checked) + StringDecoder.DecodeString(-709432322);
        }
        if (this.chkExportImageFiles.Checked != this.bExportImageFiles)
        {
            oConfigurationSetting += StringDecoder.DecodeString(-709451236) + PrinterNativeApi.BoolToText(this.chkExportImageFiles.Checked) + StringDecoder.DecodeString(-709432322);
        }
        if (this.chkConvertMetafileToPDFTif.Checked != this.bConvertMetafileToPDFTif)
        {
            oConfigurationSetting += StringDecoder.DecodeString(-709451147) + PrinterNativeApi.BoolToText(this.chkConvertMetafileToPDFTif.Checked) + StringDecoder.DecodeString(-709432322);
        }
        if (this.chkAppendPrinterName.Checked != this.bAppendPrinterName)
        {
            oConfigurationSetting += StringDecoder.DecodeString(-709451159) + PrinterNativeApi.BoolToText(this.chkAppendPrinterName.Checked) + StringDecoder.DecodeString(-709432322);
        }
        if (this.chkConvertMetafileToPDF.Checked != this.bConvertMetafileToPDF)
        {
            oConfigurationSetting += StringDecoder.DecodeString(-709451087) + PrinterNativeApi.BoolToText(this.chkConvertMetafileToPDF.Checked) + StringDecoder.DecodeString(-709432322);
        }
        if (this.chkConvertMetafileToPDF.Checked && this.txtExecutablePath.Text != this.sExecutablePath)
        {
            oConfigurationSetting += StringDecoder.DecodeString(-709451135) + this.txtExecutablePath.Text + StringDecoder.DecodeString(-709432322);
        }
        return oConfigurationSetting;
    }

    /// <summary>
    /// Gets whether the printer control has changed.
    /// </summary>
    public bool HasChanges()
    {
        return (
                this.sOutputFolderPath != this.txtOutputFolderPath.Text ||
                this.chkExportImageFiles.Checked != this.bExportImageFiles ||
                this.chkAppendPrinterName.Checked != this.bAppendPrinterName ||
                this.chkOutputDataFiles.Checked != this.bOutputDataFiles ||
                this.chkConvertMetafileToPDF.Checked != this.bConvertMetafileToPDF ||
                this.chkConvertMetafileToPDFTif.Checked != this.bConvertMetafileToPDFTif ||
                (this.chkConvertMetafileToPDF.Checked && this.txtExecutablePath.Text != this.sExecutablePath)
            );
    }

    /// <summary>
    /// Applies the printer itself to this control.
    /// </summary>
    public void LoadProfile(PrinterNativeApi.PrinterProfile oPrinter, bool isFirstLoad)
    {
        this.oCurrentPrinter = oPrinter;
        this.lblPrinterDescription.Text = oPrinter.GetDriverDescription();
        if (oPrinter.IsDriverColor())
        {
            this.btnResetScheduler.Enabled = true;
            this.btnResetScheduler.Text = StringDecoder.DecodeString(-709451030);
        }
        else if (oPrinter.IsDriverDuplex())
        {
            this.btnResetScheduler.Enabled = true;
            this.btnResetScheduler.Text = StringDecoder.DecodeString(-709451068);
        }
        else
        {
            this.btnResetScheduler.Enabled = false;
            this.btnResetScheduler.Text = StringDecoder.DecodeString(-709451030);
        }
        this.txtOutputFolderPath.Text = PrinterNativeApi.GetOutputDirectoryText(this.oCurrentPrinter.GetDevModeHandle());
        if (isFirstLoad)
        {
            this.sOutputFolderPath = this.txtOutputFolderPath.Text;
        }
        this.chkConvertMetafileToPDFTif.Visible = PrinterNativeApi.MergeUtilityExists(this.oCurrentPrinter.GetDevModeHandle());
        this.chkConvertMetafileToPDFTif.Checked = (PrinterNativeApi.IsMergeWindowEnabled(this.oCurrentPrinter.GetDevModeHandle()) && PrinterNativeApi.MergeUtilityExists(this.oCurrentPrinter.GetDevModeHandle()) && PrinterNativeApi.GetExistingFileAction(this.oCurrentPrinter.GetDevModeHandle()) == 0);
        if (isFirstLoad)
        {
            this.bConvertMetafileToPDFTif = this.chkConvertMetafileToPDFTif.Checked;
        }
        this.chkExportImageFiles.Checked = (PrinterNativeApi.IsSaveAsOptionEnabled(this.oCurrentPrinter.GetDevModeHandle()) && !this.chkConvertMetafileToPDFTif.Checked);
        if (isFirstLoad)
        {
            this.bExportImageFiles = this.chkExportImageFiles.Checked;
        }
        this.chkOutputDataFiles.Checked = PrinterNativeApi.IsOpenOutputFolder(this.oCurrentPrinter.GetDevModeHandle());
        if (isFirstLoad)
        {
            this.bOutputDataFiles = this.chkOutputDataFiles.Checked;
        }
        this.chkAppendPrinterName.Checked = PrinterNativeApi.IsOpenDefViewer(this.oCurrentPrinter.GetDevModeHandle());
        if (isFirstLoad)
        {
            this.bAppendPrinterName = this.chkAppendPrinterName.Checked;
        }
        this.chkConvertMetafileToPDF.Checked = PrinterNativeApi.IsStartApplicationEnabled(this.oCurrentPrinter.GetDevModeHandle()) && !PrinterNativeApi.IsStartBeforePrint(this.oCurrentPrinter.GetDevModeHandle());
        if (isFirstLoad)
        {
            this.bConvertMetafileToPDF = this.chkConvertMetafileToPDF.Checked;
        }
        this.txtExecutablePath.Text = PrinterNativeApi.GetApplicationPathText(this.oCurrentPrinter.GetDevModeHandle());
        if (isFirstLoad)
        {
            this.sExecutablePath = this.txtExecutablePath.Text;
        }
        this.lblExecutablePath.Visible = this.chkConvertMetafileToPDF.Checked;
        this.txtExecutablePath.Visible = this.chkConvertMetafileToPDF.Checked;
        this.btnBrowseExecutableFile.Visible = this.chkConvertMetafileToPDF.Checked;

        if (oPrinter.IsDriverCollated())
        {
            this.sPrintingTipsUrl = PrinterNativeApi.GetScriptProgramName(this.oCurrentPrinter.GetDriverFlags());
            this.lkbPrintingTips.Visible = this.sPrintingTipsUrl != string.Empty;
        }
        else
        {
            this.lkbPrintingTips.Visible = false;
        }
    }

    /// <summary>
    /// Flushes the data from the current printer control into the specified printer.
    /// </summary>
    public void ApplyChanges()
    {
        PrinterNativeApi.SetOutputDirectory(this.txtOutputFolderPath.Text, this.oCurrentPrinter.GetDevModeHandle());
        if (this.chkExportImageFiles.Checked)
        {
            PrinterNativeApi.EnableSaveAsOption(this.oCurrentPrinter.GetDevModeHandle());
        }
        else
        {
            PrinterNativeApi.DisableSaveAsOption(this.oCurrentPrinter.GetDevModeHandle());
        }
        if (PrinterNativeApi.MergeUtilityExists(this.oCurrentPrinter.GetDevModeHandle()))
        {
            if (this.chkConvertMetafileToPDFTif.Checked)
            {
                PrinterNativeApi.DisableSaveAsOption(this.oCurrentPrinter.GetDevModeHandle());
                PrinterNativeApi.SetFileGenerationMethod(6, this.oCurrentPrinter.GetDevModeHandle());
                PrinterNativeApi.SetExistingFileAction(this.oCurrentPrinter.GetDevModeHandle(), 0);
                PrinterNativeApi.EnableMultipageImage(this.oCurrentPrinter.GetDevModeHandle());
                PrinterNativeApi.EnableMergeWindow(this.oCurrentPrinter.GetDevModeHandle());
            }
            else if (this.bConvertMetafileToPDFTif)
            {
                PrinterNativeApi.SetExistingFileAction(this.oCurrentPrinter.GetDevModeHandle(), 2);
            }
        }
        PrinterNativeApi.SetOpenOutputFolder(this.oCurrentPrinter.GetDevModeHandle(), this.chkOutputDataFiles.Checked);
        PrinterNativeApi.SetOpenDefViewer(this.oCurrentPrinter.GetDevModeHandle(), this.chkAppendPrinterName.Checked);
        if (this.chkConvertMetafileToPDF.Checked)
        {
            PrinterNativeApi.EnableStartApplication(this.oCurrentPrinter.GetDevModeHandle());
            PrinterNativeApi.DisableStartBeforePrint(this.oCurrentPrinter.GetDevModeHandle());
            PrinterNativeApi.EnablePassParameters(this.oCurrentPrinter.GetDevModeHandle());
            PrinterNativeApi.EnableStartNormal(this.oCurrentPrinter.GetDevModeHandle());
            PrinterNativeApi.SetStartApplicationParamCode(this.oCurrentPrinter.GetDevModeHandle(), 1, 0);
            PrinterNativeApi.SetStartApplicationParamCode(this.oCurrentPrinter.GetDevModeHandle(), 2, 0);
            PrinterNativeApi.SetStartApplicationParamCode(this.oCurrentPrinter.GetDevModeHandle(), 3, 0);
            PrinterNativeApi.SetStartApplicationParamCode(this.oCurrentPrinter.GetDevModeHandle(), 4, 0);
            PrinterNativeApi.SetStartApplicationParamCode(this.oCurrentPrinter.GetDevModeHandle(), 5, 0);
            PrinterNativeApi.SetStartApplicationParamCode(this.oCurrentPrinter.GetDevModeHandle(), 6, 0);
            PrinterNativeApi.SetStartApplicationParamCode(this.oCurrentPrinter.GetDevModeHandle(), 7, 0);
            PrinterNativeApi.SetStartApplicationParamCode(this.oCurrentPrinter.GetDevModeHandle(), 0, 8);
            PrinterNativeApi.SetApplicationPath(this.txtExecutablePath.Text, this.oCurrentPrinter.GetDevModeHandle());
        }
        else
        {
            if (PrinterNativeApi.IsStartApplicationEnabled(this.oCurrentPrinter.GetDevModeHandle()) && !PrinterNativeApi.IsStartBeforePrint(this.oCurrentPrinter.GetDevModeHandle()))
            {
                PrinterNativeApi.DisableStartApplication(this.oCurrentPrinter.GetDevModeHandle());
                if (string.IsNullOrEmpty(this.txtExecutablePath.Text))
                {
                    PrinterNativeApi.SetApplicationPath(this.txtExecutablePath.Text, this.oCurrentPrinter.GetDevModeHandle());
                }
            }
        }
    }

    public bool CanApply()
    {
        System.String oText = this.txtOutputFolderPath.Text;
        if (!PrinterNativeApi.ValidateOutputDirectory(StringDecoder.DecodeString(-709450964), ref oText))
        {
            this.txtOutputFolderPath.Focus();
            return false;
        }
        this.txtOutputFolderPath.Text = oText;
        if (this.chkConvertMetafileToPDF.Checked)
        {
            System.String oText2 = this.txtExecutablePath.Text;
            if (!PrinterNativeApi.ValidateInputFilePath(ref oText2))
            {
                this.txtExecutablePath.Focus();
                return false;
            }
            this.txtExecutablePath.Text = oText2;
        }
        return true;
    }

    #endregion

    #region Events

    #region Printer Settings Changed Events

    private void txtOutputFolderPath_TextChanged(object sender, System.EventArgs e)
    {
        if (this.changedHandlers != null) this.changedHandlers.Invoke(this, e);
    }

    private void chkExportImageFiles_CheckedChanged(object sender, System.EventArgs e)
    {
        
        if (this.chkExportImageFiles.Checked)
        {
            this.chkConvertMetafileToPDFTif.Checked = false;
        }

        if (this.changedHandlers != null) this.changedHandlers.Invoke(this, e);
    }

    private void chkAppendPrinterName_CheckedChanged(object sender, System.EventArgs e)
    {
        if (this.changedHandlers != null) this.changedHandlers.Invoke(this, e);
    }

    private void chkOutputDataFiles_CheckedChanged(object sender, System.EventArgs e)
    {
        if (this.changedHandlers != null) this.changedHandlers.Invoke(this, e);
    }

    private void chkConvertMetafileToPDF_CheckedChanged(object sender, System.EventArgs e)
    {
        this.lblExecutablePath.Visible = this.chkConvertMetafileToPDF.Checked;
        this.txtExecutablePath.Visible = this.chkConvertMetafileToPDF.Checked;
        this.btnBrowseExecutableFile.Visible = this.chkConvertMetafileToPDF.Checked;
        if (this.changedHandlers != null) this.changedHandlers.Invoke(this, e);
    }

    private void txtExecutableFile_TextChanged(object sender, System.EventArgs e)
    {
        if (this.changedHandlers != null) this.changedHandlers.Invoke(this, e);
    }

    #endregion

    #region Control Events

    private void btnResetScheduler_Click(object sender, System.EventArgs e)
    {
        PrinterNativeApi.RegisterPrinterDriver(this.Handle, StringDecoder.DecodeString(-709432023), this.oCurrentPrinter.GetPrinterName());
        if (this.appliedHandlers != null) this.appliedHandlers.Invoke(this, e);
    }

    private void btnBrowseFolder_Click(object sender, System.EventArgs e)
    {
        System.Windows.Forms.FolderBrowserDialog oFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
        oFolderBrowserDialog.Description = StringDecoder.DecodeString(-709450989);
        if (oFolderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            this.txtOutputFolderPath.Text = oFolderBrowserDialog.SelectedPath;
            if (this.changedHandlers != null) this.changedHandlers.Invoke(this, e);
        }
    }

    private void btnBrowseExecutableFile_Click(object sender, System.EventArgs e)
    {
        System.Windows.Forms.OpenFileDialog oOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
        oOpenFileDialog.Filter = StringDecoder.DecodeString(-709450999);
        if (oOpenFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            this.txtExecutablePath.Text = oOpenFileDialog.FileName;
            if (this.changedHandlers != null) this.changedHandlers.Invoke(this, e);
        }
    }

    private void lkbPrintingTips_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
        if (this.sPrintingTipsUrl != string.Empty)
            System.Diagnostics.Process.Start(this.sPrintingTipsUrl);
    }

    private void lblPrinterDescription_Click(object sender, System.EventArgs e)
    {
    }

    private void chkConvertMetafileToPDFTif_CheckedChanged(object sender, System.EventArgs e)
    {
        if (this.chkConvertMetafileToPDFTif.Checked)
        {
            this.chkExportImageFiles.Checked = false;
        }
        
        if (this.changedHandlers != null) this.changedHandlers.Invoke(this, e);
    }

    #endregion

    #endregion
}
