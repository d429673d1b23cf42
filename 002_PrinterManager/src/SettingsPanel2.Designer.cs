partial class SettingsPanel2
{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with any other editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsPanel2));
        this.grpFileLocation = new System.Windows.Forms.GroupBox();
        this.lblFileLocationDescription = new System.Windows.Forms.Label();
        this.btnBrowseOutputFolder = new System.Windows.Forms.Button();
        this.txtOutputFolderPath = new System.Windows.Forms.TextBox();
        this.lblOutputFolderPath = new System.Windows.Forms.Label();
        this.chkShowSaveAsDialog = new System.Windows.Forms.CheckBox();
        this.grpAdvanced = new System.Windows.Forms.GroupBox();
        this.btnBrowseExecutableFile = new System.Windows.Forms.Button();
        this.txtExecutablePath = new System.Windows.Forms.TextBox();
        this.lblExecutablePath = new System.Windows.Forms.Label();
        this.chkStartApplication = new System.Windows.Forms.CheckBox();
        this.chkOpenInDefaultViewer = new System.Windows.Forms.CheckBox();
        this.chkOpenOutputFolder = new System.Windows.Forms.CheckBox();
        this.grpPrinter = new System.Windows.Forms.GroupBox();
        this.lkbPrintingTips = new System.Windows.Forms.LinkLabel();
        this.btnRegisterDriver = new System.Windows.Forms.Button();
        this.lblPrinterDescription = new System.Windows.Forms.Label();
        this.chkMergeDocuments = new System.Windows.Forms.CheckBox();
        this.grpFileLocation.SuspendLayout();
        this.grpAdvanced.SuspendLayout();
        this.grpPrinter.SuspendLayout();
        this.SuspendLayout();
        // 
        // grpFileLocation
        // 
        this.grpFileLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.grpFileLocation.Controls.Add(this.lblFileLocationDescription);
        this.grpFileLocation.Controls.Add(this.btnBrowseOutputFolder);
        this.grpFileLocation.Controls.Add(this.txtOutputFolderPath);
        this.grpFileLocation.Controls.Add(this.lblOutputFolderPath);
        this.grpFileLocation.Location = new System.Drawing.Point(3, 3);
        this.grpFileLocation.Name = StringDecoder.DecodeString(-709431538);
        this.grpFileLocation.Size = new System.Drawing.Size(524, 120);
        this.grpFileLocation.TabIndex = 0;
        this.grpFileLocation.TabStop = false;
        this.grpFileLocation.Text = StringDecoder.DecodeString(-709450944);
        // 
        // lblFileLocationDescription
        // 
        this.lblFileLocationDescription.Location = new System.Drawing.Point(6, 67);
        this.lblFileLocationDescription.Name = StringDecoder.DecodeString(-709431499);
        this.lblFileLocationDescription.Size = new System.Drawing.Size(438, 47);
        this.lblFileLocationDescription.TabIndex = 3;
        this.lblFileLocationDescription.Text = resources.GetString(StringDecoder.DecodeString(-709450820));
        // 
        // btnBrowseOutputFolder
        // 
        this.btnBrowseOutputFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnBrowseOutputFolder.Location = new System.Drawing.Point(430, 36);
        this.btnBrowseOutputFolder.Name = StringDecoder.DecodeString(-709434097);
        this.btnBrowseOutputFolder.Size = new System.Drawing.Size(75, 23);
        this.btnBrowseOutputFolder.TabIndex = 2;
        this.btnBrowseOutputFolder.Text = StringDecoder.DecodeString(-709433985);
        this.btnBrowseOutputFolder.UseVisualStyleBackColor = true;
        this.btnBrowseOutputFolder.Click += new System.EventHandler(this.btnBrowseFolder_Click);
        // 
        // txtOutputFolderPath
        // 
        this.txtOutputFolderPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.txtOutputFolderPath.Location = new System.Drawing.Point(9, 38);
        this.txtOutputFolderPath.MaxLength = 259;
        this.txtOutputFolderPath.Name = StringDecoder.DecodeString(-709450834);
        this.txtOutputFolderPath.Size = new System.Drawing.Size(415, 20);
        this.txtOutputFolderPath.TabIndex = 1;
        this.txtOutputFolderPath.TextChanged += new System.EventHandler(this.txtOutputFolderPath_TextChanged);
        // 
        // lblOutputFolderPath
        // 
        this.lblOutputFolderPath.AutoSize = true;
        this.lblOutputFolderPath.Location = new System.Drawing.Point(6, 22);
        this.lblOutputFolderPath.Name = StringDecoder.DecodeString(-709432759);
        this.lblOutputFolderPath.Size = new System.Drawing.Size(173, 13);
        this.lblOutputFolderPath.TabIndex = 0;
        this.lblOutputFolderPath.Text = StringDecoder.DecodeString(-709450875);
        // 
        // chkShowSaveAsDialog
        // 
        this.chkShowSaveAsDialog.AutoSize = true;
        this.chkShowSaveAsDialog.Location = new System.Drawing.Point(12, 130);
        this.chkShowSaveAsDialog.Name = StringDecoder.DecodeString(-709450769);
        this.chkShowSaveAsDialog.Size = new System.Drawing.Size(299, 17);
        this.chkShowSaveAsDialog.TabIndex = 1;
        this.chkShowSaveAsDialog.Text = StringDecoder.DecodeString(-709450811);
        this.chkShowSaveAsDialog.UseVisualStyleBackColor = true;
        this.chkShowSaveAsDialog.CheckedChanged += new System.EventHandler(this.chkShowSaveAsDialog_CheckedChanged);
        // 
        // grpAdvanced
        // 
        this.grpAdvanced.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.grpAdvanced.Controls.Add(this.btnBrowseExecutableFile);
        this.grpAdvanced.Controls.Add(this.txtExecutablePath);
        this.grpAdvanced.Controls.Add(this.lblExecutablePath);
        this.grpAdvanced.Controls.Add(this.chkStartApplication);
        this.grpAdvanced.Controls.Add(this.chkOpenInDefaultViewer);
        this.grpAdvanced.Controls.Add(this.chkOpenOutputFolder);
        this.grpAdvanced.Location = new System.Drawing.Point(3, 175);
        this.grpAdvanced.Name = StringDecoder.DecodeString(-709437324);
        this.grpAdvanced.Size = new System.Drawing.Size(524, 115);
        this.grpAdvanced.TabIndex = 2;
        this.grpAdvanced.TabStop = false;
        this.grpAdvanced.Text = StringDecoder.DecodeString(-709451771);
        // 
        // btnBrowseExecutableFile
        // 
        this.btnBrowseExecutableFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnBrowseExecutableFile.Location = new System.Drawing.Point(430, 80);
        this.btnBrowseExecutableFile.Name = StringDecoder.DecodeString(-709451655);
        this.btnBrowseExecutableFile.Size = new System.Drawing.Size(75, 23);
        this.btnBrowseExecutableFile.TabIndex = 5;
        this.btnBrowseExecutableFile.Text = StringDecoder.DecodeString(-709433985);
        this.btnBrowseExecutableFile.UseVisualStyleBackColor = true;
        this.btnBrowseExecutableFile.Click += new System.EventHandler(this.btnBrowseExecutableFile_Click);
        // 
        // txtExecutablePath
        // 
        this.txtExecutablePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.txtExecutablePath.Location = new System.Drawing.Point(118, 82);
        this.txtExecutablePath.MaxLength = 259;
        this.txtExecutablePath.Name = StringDecoder.DecodeString(-709451694);
        this.txtExecutablePath.Size = new System.Drawing.Size(306, 20);
        this.txtExecutablePath.TabIndex = 4;
        this.txtExecutablePath.TextChanged += new System.EventHandler(this.txtExecutablePath_TextChanged);
        // 
        // lblExecutablePath
        // 
        this.lblExecutablePath.AutoSize = true;
        this.lblExecutablePath.Location = new System.Drawing.Point(26, 85);
        this.lblExecutablePath.Name = StringDecoder.DecodeString(-709451698);
        this.lblExecutablePath.Size = new System.Drawing.Size(86, 13);
        this.lblExecutablePath.TabIndex = 3;
        this.lblExecutablePath.Text = StringDecoder.DecodeString(-709451590);
        // 
        // chkStartApplication
        // 
        this.chkStartApplication.AutoSize = true;
        this.chkStartApplication.Location = new System.Drawing.Point(9, 62);
        this.chkStartApplication.Name = StringDecoder.DecodeString(-709451630);
        this.chkStartApplication.Size = new System.Drawing.Size(252, 17);
        this.chkStartApplication.TabIndex = 2;
        this.chkStartApplication.Text = StringDecoder.DecodeString(-709451536);
        this.chkStartApplication.UseVisualStyleBackColor = true;
        this.chkStartApplication.CheckedChanged += new System.EventHandler(this.chkStartApplication_CheckedChanged);
        // 
        // chkOpenInDefaultViewer
        // 
        this.chkOpenInDefaultViewer.AutoSize = true;
        this.chkOpenInDefaultViewer.Location = new System.Drawing.Point(9, 40);
        this.chkOpenInDefaultViewer.Name = StringDecoder.DecodeString(-709451570);
        this.chkOpenInDefaultViewer.Size = new System.Drawing.Size(252, 17);
        this.chkOpenInDefaultViewer.TabIndex = 1;
        this.chkOpenInDefaultViewer.Text = StringDecoder.DecodeString(-709451475);
        this.chkOpenInDefaultViewer.UseVisualStyleBackColor = true;
        this.chkOpenInDefaultViewer.CheckedChanged += new System.EventHandler(this.chkOpenInDefaultViewer_CheckedChanged);
        // 
        // chkOpenOutputFolder
        // 
        this.chkOpenOutputFolder.AutoSize = true;
        this.chkOpenOutputFolder.Location = new System.Drawing.Point(9, 18);
        this.chkOpenOutputFolder.Name = StringDecoder.DecodeString(-709451400);
        this.chkOpenOutputFolder.Size = new System.Drawing.Size(114, 17);
        this.chkOpenOutputFolder.TabIndex = 0;
        this.chkOpenOutputFolder.Text = StringDecoder.DecodeString(-709451438);
        this.chkOpenOutputFolder.UseVisualStyleBackColor = true;
        this.chkOpenOutputFolder.CheckedChanged += new System.EventHandler(this.chkOpenOutputFolder_CheckedChanged);
        // 
        // grpPrinter
        // 
        this.grpPrinter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.grpPrinter.Controls.Add(this.lkbPrintingTips);
        this.grpPrinter.Controls.Add(this.btnRegisterDriver);
        this.grpPrinter.Controls.Add(this.lblPrinterDescription);
        this.grpPrinter.Location = new System.Drawing.Point(3, 294);
        this.grpPrinter.Name = StringDecoder.DecodeString(-709437890);
        this.grpPrinter.Size = new System.Drawing.Size(524, 117);
        this.grpPrinter.TabIndex = 3;
        this.grpPrinter.TabStop = false;
        this.grpPrinter.Text = StringDecoder.DecodeString(-709451339);
        // 
        // lkbPrintingTips
        // 
        this.lkbPrintingTips.AutoSize = true;
        this.lkbPrintingTips.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
        this.lkbPrintingTips.Location = new System.Drawing.Point(227, 89);
        this.lkbPrintingTips.Name = StringDecoder.DecodeString(-709451350);
        this.lkbPrintingTips.Size = new System.Drawing.Size(81, 13);
        this.lkbPrintingTips.TabIndex = 2;
        this.lkbPrintingTips.TabStop = true;
        this.lkbPrintingTips.Text = StringDecoder.DecodeString(-709451385);
        this.lkbPrintingTips.VisitedLinkColor = System.Drawing.Color.Blue;
        this.lkbPrintingTips.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkbPrintingTips_LinkClicked);
        // 
        // btnRegisterDriver
        // 
        this.btnRegisterDriver.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnRegisterDriver.Location = new System.Drawing.Point(332, 84);
        this.btnRegisterDriver.Name = StringDecoder.DecodeString(-709451268);
        this.btnRegisterDriver.Size = new System.Drawing.Size(173, 23);
        this.btnRegisterDriver.TabIndex = 1;
        this.btnRegisterDriver.Text = StringDecoder.DecodeString(-709451068);
        this.btnRegisterDriver.UseVisualStyleBackColor = true;
        this.btnRegisterDriver.Click += new System.EventHandler(this.btnRegisterDriver_Click);
        // 
        // lblPrinterDescription
        // 
        this.lblPrinterDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.lblPrinterDescription.Location = new System.Drawing.Point(6, 21);
        this.lblPrinterDescription.Name = StringDecoder.DecodeString(-709451282);
        this.lblPrinterDescription.Size = new System.Drawing.Size(512, 54);
        this.lblPrinterDescription.TabIndex = 0;
        this.lblPrinterDescription.Click += new System.EventHandler(this.lblPrinterDescription_Click);
        // 
        // chkMergeDocuments
        // 
        this.chkMergeDocuments.AutoSize = true;
        this.chkMergeDocuments.Location = new System.Drawing.Point(12, 150);
        this.chkMergeDocuments.Name = StringDecoder.DecodeString(-709451323);
        this.chkMergeDocuments.Size = new System.Drawing.Size(331, 17);
        this.chkMergeDocuments.TabIndex = 4;
        this.chkMergeDocuments.Text = StringDecoder.DecodeString(-709444034);
        this.chkMergeDocuments.UseVisualStyleBackColor = true;
        this.chkMergeDocuments.CheckedChanged += new System.EventHandler(this.chkMergeDocuments_CheckedChanged);
        // 
        // SettingsPanel2
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.chkMergeDocuments);
        this.Controls.Add(this.grpPrinter);
        this.Controls.Add(this.grpAdvanced);
        this.Controls.Add(this.chkShowSaveAsDialog);
        this.Controls.Add(this.grpFileLocation);
        this.Name = StringDecoder.DecodeString(-709443995);
        this.Size = new System.Drawing.Size(530, 414);
        this.grpFileLocation.ResumeLayout(false);
        this.grpFileLocation.PerformLayout();
        this.grpAdvanced.ResumeLayout(false);
        this.grpAdvanced.PerformLayout();
        this.grpPrinter.ResumeLayout(false);
        this.grpPrinter.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.GroupBox grpFileLocation;
    private System.Windows.Forms.Label lblFileLocationDescription;
    private System.Windows.Forms.Button btnBrowseOutputFolder;
    private System.Windows.Forms.TextBox txtOutputFolderPath;
    private System.Windows.Forms.Label lblOutputFolderPath;
    private System.Windows.Forms.CheckBox chkOpenInDefaultViewer;
    private System.Windows.Forms.GroupBox grpAdvanced;
    private System.Windows.Forms.Button btnBrowseExecutableFile;
    private System.Windows.Forms.TextBox txtExecutablePath;
    private System.Windows.Forms.Label lblExecutablePath;
    private System.Windows.Forms.CheckBox chkStartApplication;
    private System.Windows.Forms.CheckBox chkOpenOutputFolder;
    private System.Windows.Forms.CheckBox chkShowSaveAsDialog;
    private System.Windows.Forms.GroupBox grpPrinter;
    private System.Windows.Forms.Label lblPrinterDescription;
    private System.Windows.Forms.Button btnRegisterDriver;
    private System.Windows.Forms.LinkLabel lkbPrintingTips;
    private System.Windows.Forms.CheckBox chkMergeDocuments;
}
