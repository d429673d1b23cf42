public sealed partial class SettingsPanel2 : System.Windows.Forms.UserControl, IConfigurable
{
    /// <summary>
    /// Saved baseline values. LoadProfile copies them from the printer when storeAsOriginal is
    /// true, ResetToSaved pushes them back into the controls, and HasChanges and
    /// GetChangeDescription compare the controls against them.
    /// </summary>
    private string sOutputFolderPath = System.String.Empty;
    private bool bOpenOutputFolder;
    private bool bShowSaveAsDialog;
    private bool bStartApplication;
    private bool bOpenInDefaultViewer;
    private bool bMergeDocuments;
    private string sExecutablePath = System.String.Empty;
    /// <summary>
    /// Program that the printing tips link starts. LoadProfile sets it only for a driver that
    /// reports collated, and the link is shown only while it is non-empty.
    /// </summary>
    private string sPrintingTipsProgram = System.String.Empty;
    
    /// <summary>
    /// Handler lists built by the Add and Remove methods through Delegate.Combine and
    /// Delegate.Remove. A null field means there are no subscribers, which is why every raise below
    /// checks for null first.
    /// </summary>
    private System.EventHandler changedHandlers;
    private System.EventHandler appliedHandlers;
    private System.EventHandler<ItemChangedArgs> itemChangedHandlers;
    private System.EventHandler propertiesRequestedHandlers;

    #region Fields

    /// <summary>
    /// Printer whose handle every read and write goes through. It stays null until LoadProfile
    /// runs, and both ApplyChanges and btnRegisterDriver_Click dereference it, so LoadProfile must
    /// come first.
    /// </summary>
    private PrinterNativeApi.PrinterProfile oCurrentPrinter = null;

    #endregion

    #region Constructor

    /// <summary>
    /// Initializes a new instance of the SettingsPanel2 class.
    /// </summary>
    public SettingsPanel2()
        : base()
    {
        // Builds the controls and wires their handlers. Until LoadProfile is called with
        // storeAsOriginal, the baseline fields keep their empty and false defaults.
        InitializeComponent();
    }

    #endregion

    #region Events

    /// <summary>
    /// Adds a handler that is called when any data has been changed.
    /// </summary>
    public void AddChanged(System.EventHandler handler)
    {
        // Combine with a null handler leaves the list as it is. Adding the same handler twice
        // makes it run twice for each change.
        this.changedHandlers = (System.EventHandler)System.Delegate.Combine(this.changedHandlers, handler);
    }

    /// <summary>
    /// Removes a handler that is called when any data has been changed.
    /// </summary>
    public void RemoveChanged(System.EventHandler handler)
    {
        // Delegate.Remove drops the last occurrence of the handler. Removing a handler that was
        // never added leaves the list unchanged.
        this.changedHandlers = (System.EventHandler)System.Delegate.Remove(this.changedHandlers, handler);
    }

    /// <summary>
    /// Adds a handler that is called when the register printer driver button is clicked.
    /// </summary>
    public void AddApplied(System.EventHandler handler)
    {
        // These handlers run only after btnRegisterDriver_Click has called RegisterPrinterDriver.
        this.appliedHandlers = (System.EventHandler)System.Delegate.Combine(this.appliedHandlers, handler);
    }

    /// <summary>
    /// Removes a handler that is called when the register printer driver button is clicked.
    /// </summary>
    public void RemoveApplied(System.EventHandler handler)
    {
        this.appliedHandlers = (System.EventHandler)System.Delegate.Remove(this.appliedHandlers, handler);
    }

    public void AddItemChanged(System.EventHandler<ItemChangedArgs> handler)
    {
        this.itemChangedHandlers = (System.EventHandler<ItemChangedArgs>)System.Delegate.Combine(this.itemChangedHandlers, handler);
    }

    public void RemoveItemChanged(System.EventHandler<ItemChangedArgs> handler)
    {
        this.itemChangedHandlers = (System.EventHandler<ItemChangedArgs>)System.Delegate.Remove(this.itemChangedHandlers, handler);
    }

    public void AddPropertiesRequested(System.EventHandler handler)
    {
        this.propertiesRequestedHandlers = (System.EventHandler)System.Delegate.Combine(this.propertiesRequestedHandlers, handler);
    }

    public void RemovePropertiesRequested(System.EventHandler handler)
    {
        this.propertiesRequestedHandlers = (System.EventHandler)System.Delegate.Remove(this.propertiesRequestedHandlers, handler);
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Initializes the printer user control with the current configuration.
    /// </summary>
    public void ResetToSaved()
    {
        // Setting Text or Checked to a different value fires the matching changed handler, so
        // Changed subscribers run during a reset. The order matters: merge is restored last. If
        // both saved flags were true, checking merge clears Save As, so the control ends with
        // merge checked and Save As cleared.
        this.txtOutputFolderPath.Text = this.sOutputFolderPath;
        this.chkShowSaveAsDialog.Checked = this.bShowSaveAsDialog;
        this.chkOpenOutputFolder.Checked = this.bOpenOutputFolder;
        this.chkStartApplication.Checked = this.bStartApplication;
        this.chkOpenInDefaultViewer.Checked = this.bOpenInDefaultViewer;
        this.txtExecutablePath.Text = this.sExecutablePath;
        this.chkMergeDocuments.Checked = this.bMergeDocuments;
    }

    /// <summary>
    /// Gets the data in the control as the string configuration settings format.
    /// </summary>
    public string GetChangeDescription()
    {
        // Validation runs first and may rewrite the text boxes with adjusted paths, so the
        // comparisons below see the validated text. On failure the result is empty and focus has
        // moved to the failing field.
        if (!this.CanApply())
            return System.String.Empty;
        // Each differing setting appends a piece made of a decoded label, the new value and the
        // same decoded closing piece. An unchanged control with valid paths yields only the
        // starting string.
        System.String oChangeDescription = StringDecoder.DecodeString(-709450267);
        if (this.sOutputFolderPath != this.txtOutputFolderPath.Text)
        {
            oChangeDescription += StringDecoder.DecodeString(-709450300) + this.txtOutputFolderPath.Text + StringDecoder.DecodeString(-709432322);
        }
        if (this.chkOpenOutputFolder.Checked != this.bOpenOutputFolder)
        {
            // BoolToText turns the check state into the text form used in this description.
            oChangeDescription += StringDecoder.DecodeString(-709451205) + PrinterNativeApi.BoolToText(this.chkOpenOutputFolder.Checked) + StringDecoder.DecodeString(-709432322);
        }
        if (this.chkShowSaveAsDialog.Checked != this.bShowSaveAsDialog)
        {
            oChangeDescription += StringDecoder.DecodeString(-709451236) + PrinterNativeApi.BoolToText(this.chkShowSaveAsDialog.Checked) + StringDecoder.DecodeString(-709432322);
        }
        if (this.chkMergeDocuments.Checked != this.bMergeDocuments)
        {
            oChangeDescription += StringDecoder.DecodeString(-709451147) + PrinterNativeApi.BoolToText(this.chkMergeDocuments.Checked) + StringDecoder.DecodeString(-709432322);
        }
        if (this.chkOpenInDefaultViewer.Checked != this.bOpenInDefaultViewer)
        {
            oChangeDescription += StringDecoder.DecodeString(-709451159) + PrinterNativeApi.BoolToText(this.chkOpenInDefaultViewer.Checked) + StringDecoder.DecodeString(-709432322);
        }
        if (this.chkStartApplication.Checked != this.bStartApplication)
        {
            oChangeDescription += StringDecoder.DecodeString(-709451087) + PrinterNativeApi.BoolToText(this.chkStartApplication.Checked) + StringDecoder.DecodeString(-709432322);
        }
        // The executable path counts only while Start application is checked, so editing the path
        // with the box cleared adds nothing. HasChanges applies the same rule.
        if (this.chkStartApplication.Checked && this.txtExecutablePath.Text != this.sExecutablePath)
        {
            oChangeDescription += StringDecoder.DecodeString(-709451135) + this.txtExecutablePath.Text + StringDecoder.DecodeString(-709432322);
        }
        return oChangeDescription;
    }

    /// <summary>
    /// Gets whether the printer control has changed.
    /// </summary>
    public bool HasChanges()
    {
        // Uses the same tests as GetChangeDescription but without validation, so it never moves
        // focus or rewrites text. It can return true while GetChangeDescription returns empty
        // because CanApply failed.
        return (
                this.sOutputFolderPath != this.txtOutputFolderPath.Text ||
                this.chkShowSaveAsDialog.Checked != this.bShowSaveAsDialog ||
                this.chkOpenInDefaultViewer.Checked != this.bOpenInDefaultViewer ||
                this.chkOpenOutputFolder.Checked != this.bOpenOutputFolder ||
                this.chkStartApplication.Checked != this.bStartApplication ||
                this.chkMergeDocuments.Checked != this.bMergeDocuments ||
                (this.chkStartApplication.Checked && this.txtExecutablePath.Text != this.sExecutablePath)
            );
    }

    /// <summary>
    /// Applies the printer itself to this control.
    /// </summary>
    public void LoadProfile(PrinterNativeApi.PrinterProfile oPrinter, bool storeAsOriginal)
    {
        // Each setting below is read through this printer's handle. When storeAsOriginal is true,
        // the value is then copied into its baseline field so later comparisons treat it as
        // unchanged.
        this.oCurrentPrinter = oPrinter;
        this.lblPrinterDescription.Text = oPrinter.GetDriverDescription();
        // Color takes precedence over duplex: a driver reporting both gets an enabled button with
        // the first text. A driver reporting neither gets a disabled button that also shows the
        // first text.
        if (oPrinter.IsDriverColor())
        {
            this.btnRegisterDriver.Enabled = true;
            this.btnRegisterDriver.Text = StringDecoder.DecodeString(-709451030);
        }
        else if (oPrinter.IsDriverDuplex())
        {
            this.btnRegisterDriver.Enabled = true;
            this.btnRegisterDriver.Text = StringDecoder.DecodeString(-709451068);
        }
        else
        {
            this.btnRegisterDriver.Enabled = false;
            this.btnRegisterDriver.Text = StringDecoder.DecodeString(-709451030);
        }
        // Assigning the text fires txtOutputFolderPath_TextChanged, so Changed subscribers run
        // while a profile loads.
        this.txtOutputFolderPath.Text = PrinterNativeApi.GetOutputDirectoryText(this.oCurrentPrinter.GetDevModeHandle());
        if (storeAsOriginal)
        {
            this.sOutputFolderPath = this.txtOutputFolderPath.Text;
        }
        // The merge box is visible only when the merge utility exists. It is checked only when the
        // merge window is enabled, the utility exists and the existing-file action is 0, the value
        // ApplyChanges writes when merging.
        this.chkMergeDocuments.Visible = PrinterNativeApi.MergeUtilityExists(this.oCurrentPrinter.GetDevModeHandle());
        this.chkMergeDocuments.Checked = (PrinterNativeApi.IsMergeWindowEnabled(this.oCurrentPrinter.GetDevModeHandle()) && PrinterNativeApi.MergeUtilityExists(this.oCurrentPrinter.GetDevModeHandle()) && PrinterNativeApi.GetExistingFileAction(this.oCurrentPrinter.GetDevModeHandle()) == 0);
        if (storeAsOriginal)
        {
            this.bMergeDocuments = this.chkMergeDocuments.Checked;
        }
        // This is read after the merge box so that Save As shows unchecked whenever merge is
        // checked. That keeps the two exclusive, as their CheckedChanged handlers do.
        this.chkShowSaveAsDialog.Checked = (PrinterNativeApi.IsSaveAsOptionEnabled(this.oCurrentPrinter.GetDevModeHandle()) && !this.chkMergeDocuments.Checked);
        if (storeAsOriginal)
        {
            this.bShowSaveAsDialog = this.chkShowSaveAsDialog.Checked;
        }
        this.chkOpenOutputFolder.Checked = PrinterNativeApi.IsOpenOutputFolder(this.oCurrentPrinter.GetDevModeHandle());
        if (storeAsOriginal)
        {
            this.bOpenOutputFolder = this.chkOpenOutputFolder.Checked;
        }
        this.chkOpenInDefaultViewer.Checked = PrinterNativeApi.IsOpenDefViewer(this.oCurrentPrinter.GetDevModeHandle());
        if (storeAsOriginal)
        {
            this.bOpenInDefaultViewer = this.chkOpenInDefaultViewer.Checked;
        }
        // The box is checked only for an application set to start after printing. A before-print
        // setup shows unchecked, and ApplyChanges leaves it alone while the box stays cleared.
        this.chkStartApplication.Checked = PrinterNativeApi.IsStartApplicationEnabled(this.oCurrentPrinter.GetDevModeHandle()) && !PrinterNativeApi.IsStartBeforePrint(this.oCurrentPrinter.GetDevModeHandle());
        if (storeAsOriginal)
        {
            this.bStartApplication = this.chkStartApplication.Checked;
        }
        // The path is loaded even when the box is cleared, so the baseline holds it and HasChanges
        // can compare against it once the box is checked.
        this.txtExecutablePath.Text = PrinterNativeApi.GetApplicationPathText(this.oCurrentPrinter.GetDevModeHandle());
        if (storeAsOriginal)
        {
            this.sExecutablePath = this.txtExecutablePath.Text;
        }
        // Visibility is also set here because assigning Checked an unchanged value raises no
        // CheckedChanged event, so the handler that normally toggles these controls would not run.
        this.lblExecutablePath.Visible = this.chkStartApplication.Checked;
        this.txtExecutablePath.Visible = this.chkStartApplication.Checked;
        this.btnBrowseExecutableFile.Visible = this.chkStartApplication.Checked;

        // When the driver does not report collated, the previous program name is kept, but the
        // link is hidden so it cannot be clicked.
        if (oPrinter.IsDriverCollated())
        {
            this.sPrintingTipsProgram = PrinterNativeApi.GetScriptProgramName(this.oCurrentPrinter.GetDriverFlags());
            this.lkbPrintingTips.Visible = this.sPrintingTipsProgram != string.Empty;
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
        // ApplyChanges does not call CanApply, so the text is written as it stands. The folder and
        // both open flags are written every time, changed or not.
        PrinterNativeApi.SetOutputDirectory(this.txtOutputFolderPath.Text, this.oCurrentPrinter.GetDevModeHandle());
        if (this.chkShowSaveAsDialog.Checked)
        {
            PrinterNativeApi.EnableSaveAsOption(this.oCurrentPrinter.GetDevModeHandle());
        }
        else
        {
            PrinterNativeApi.DisableSaveAsOption(this.oCurrentPrinter.GetDevModeHandle());
        }
        // Merge settings are touched only when the utility exists. When merge is checked, Save As
        // is disabled even if it was just enabled above. When merge is unchecked but the baseline
        // had it on, only the existing-file action is changed, to 2.
        if (PrinterNativeApi.MergeUtilityExists(this.oCurrentPrinter.GetDevModeHandle()))
        {
            if (this.chkMergeDocuments.Checked)
            {
                PrinterNativeApi.DisableSaveAsOption(this.oCurrentPrinter.GetDevModeHandle());
                PrinterNativeApi.SetFileGenerationMethod(6, this.oCurrentPrinter.GetDevModeHandle());
                PrinterNativeApi.SetExistingFileAction(this.oCurrentPrinter.GetDevModeHandle(), 0);
                PrinterNativeApi.EnableMultipageImage(this.oCurrentPrinter.GetDevModeHandle());
                PrinterNativeApi.EnableMergeWindow(this.oCurrentPrinter.GetDevModeHandle());
            }
            else if (this.bMergeDocuments)
            {
                PrinterNativeApi.SetExistingFileAction(this.oCurrentPrinter.GetDevModeHandle(), 2);
            }
        }
        PrinterNativeApi.SetOpenOutputFolder(this.oCurrentPrinter.GetDevModeHandle(), this.chkOpenOutputFolder.Checked);
        PrinterNativeApi.SetOpenDefViewer(this.oCurrentPrinter.GetDevModeHandle(), this.chkOpenInDefaultViewer.Checked);
        // A checked box enables start after printing (before-print start disabled), parameter
        // passing and normal start. It then sets parameter codes 1 to 7 to 0, makes the call with
        // 0 and 8, and writes the path.
        if (this.chkStartApplication.Checked)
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
            // The same condition LoadProfile uses to check the box, so only an after-print start
            // is disabled and a before-print setup stays as it was.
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

    /// <summary>
    /// Validation works through ref parameters that may adjust the paths, and the adjusted text is
    /// written back. That raises TextChanged and Changed. It stops at the first failure, so the
    /// executable path is not checked when the folder fails, and it is checked only while Start
    /// application is on.
    /// </summary>
    public bool CanApply()
    {
        System.String oOutputFolderPath = this.txtOutputFolderPath.Text;
        if (!PrinterNativeApi.ValidateOutputDirectory(StringDecoder.DecodeString(-709450964), ref oOutputFolderPath))
        {
            this.txtOutputFolderPath.Focus();
            return false;
        }
        this.txtOutputFolderPath.Text = oOutputFolderPath;
        if (this.chkStartApplication.Checked)
        {
            System.String oApplicationPath = this.txtExecutablePath.Text;
            if (!PrinterNativeApi.ValidateInputFilePath(ref oApplicationPath))
            {
                this.txtExecutablePath.Focus();
                return false;
            }
            this.txtExecutablePath.Text = oApplicationPath;
        }
        return true;
    }

    #endregion

    #region Events

    #region Printer Settings Changed Events

    /// <summary>
    /// This is raised for programmatic edits too, from LoadProfile, ResetToSaved, CanApply and the
    /// browse buttons, not only for typing.
    /// </summary>
    private void txtOutputFolderPath_TextChanged(object sender, System.EventArgs e)
    {
        if (this.changedHandlers != null) this.changedHandlers.Invoke(this, e);
    }

    /// <summary>
    /// Save As and merge exclude each other. Checking this box clears merge, and if merge was
    /// checked its handler also raises Changed, so one click can notify subscribers twice.
    /// </summary>
    private void chkShowSaveAsDialog_CheckedChanged(object sender, System.EventArgs e)
    {
        
        if (this.chkShowSaveAsDialog.Checked)
        {
            this.chkMergeDocuments.Checked = false;
        }

        if (this.changedHandlers != null) this.changedHandlers.Invoke(this, e);
    }

    private void chkOpenInDefaultViewer_CheckedChanged(object sender, System.EventArgs e)
    {
        if (this.changedHandlers != null) this.changedHandlers.Invoke(this, e);
    }

    private void chkOpenOutputFolder_CheckedChanged(object sender, System.EventArgs e)
    {
        if (this.changedHandlers != null) this.changedHandlers.Invoke(this, e);
    }

    /// <summary>
    /// The executable row is shown only while the box is checked. Its text is kept while hidden,
    /// and HasChanges ignores it then.
    /// </summary>
    private void chkStartApplication_CheckedChanged(object sender, System.EventArgs e)
    {
        this.lblExecutablePath.Visible = this.chkStartApplication.Checked;
        this.txtExecutablePath.Visible = this.chkStartApplication.Checked;
        this.btnBrowseExecutableFile.Visible = this.chkStartApplication.Checked;
        if (this.changedHandlers != null) this.changedHandlers.Invoke(this, e);
    }

    private void txtExecutablePath_TextChanged(object sender, System.EventArgs e)
    {
        if (this.changedHandlers != null) this.changedHandlers.Invoke(this, e);
    }

    #endregion

    #region Control Events

    /// <summary>
    /// Registration uses this control's window handle and the loaded printer's name. Applied
    /// subscribers are notified after the call returns.
    /// </summary>
    private void btnRegisterDriver_Click(object sender, System.EventArgs e)
    {
        PrinterNativeApi.RegisterPrinterDriver(this.Handle, StringDecoder.DecodeString(-709432023), this.oCurrentPrinter.GetPrinterName());
        if (this.appliedHandlers != null) this.appliedHandlers.Invoke(this, e);
    }

    /// <summary>
    /// A cancelled dialog changes nothing. After OK, assigning a different path already raises
    /// Changed through txtOutputFolderPath_TextChanged, so subscribers are notified once more by
    /// the explicit call.
    /// </summary>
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

    /// <summary>
    /// Works like the folder browse: only OK updates the path. A new file name raises Changed both
    /// through the text handler and through the explicit call.
    /// </summary>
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

    /// <summary>
    /// Process.Start receives the name read in LoadProfile. An empty name starts nothing, and the
    /// link is hidden in that case anyway.
    /// </summary>
    private void lkbPrintingTips_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
        if (this.sPrintingTipsProgram != string.Empty)
            System.Diagnostics.Process.Start(this.sPrintingTipsProgram);
    }

    private void lblPrinterDescription_Click(object sender, System.EventArgs e)
    {
    }

    /// <summary>
    /// Mirrors chkShowSaveAsDialog_CheckedChanged: checking merge clears Save As, which can raise
    /// Changed a second time through that handler.
    /// </summary>
    private void chkMergeDocuments_CheckedChanged(object sender, System.EventArgs e)
    {
        if (this.chkMergeDocuments.Checked)
        {
            this.chkShowSaveAsDialog.Checked = false;
        }
        
        if (this.changedHandlers != null) this.changedHandlers.Invoke(this, e);
    }

    #endregion

    #endregion
}
