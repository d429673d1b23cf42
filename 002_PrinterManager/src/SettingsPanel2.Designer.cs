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
        this.chkExportImageFiles = new System.Windows.Forms.CheckBox();
        this.grpAdvanced = new System.Windows.Forms.GroupBox();
        this.btnBrowseExecutableFile = new System.Windows.Forms.Button();
        this.txtExecutablePath = new System.Windows.Forms.TextBox();
        this.lblExecutablePath = new System.Windows.Forms.Label();
        this.chkConvertMetafileToPDF = new System.Windows.Forms.CheckBox();
        this.chkAppendPrinterName = new System.Windows.Forms.CheckBox();
        this.chkOutputDataFiles = new System.Windows.Forms.CheckBox();
        this.grpPrinter = new System.Windows.Forms.GroupBox();
        this.lkbPrintingTips = new System.Windows.Forms.LinkLabel();
        this.btnResetScheduler = new System.Windows.Forms.Button();
        this.lblPrinterDescription = new System.Windows.Forms.Label();
        this.chkConvertMetafileToPDFTif = new System.Windows.Forms.CheckBox();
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
        // chkExportImageFiles
        // 
        this.chkExportImageFiles.AutoSize = true;
        this.chkExportImageFiles.Location = new System.Drawing.Point(12, 130);
        this.chkExportImageFiles.Name = StringDecoder.DecodeString(-709450769);
        this.chkExportImageFiles.Size = new System.Drawing.Size(299, 17);
        this.chkExportImageFiles.TabIndex = 1;
        this.chkExportImageFiles.Text = StringDecoder.DecodeString(-709450811);
        this.chkExportImageFiles.UseVisualStyleBackColor = true;
        this.chkExportImageFiles.CheckedChanged += new System.EventHandler(this.chkExportImageFiles_CheckedChanged);
        // 
        // grpAdvanced
        // 
        this.grpAdvanced.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.grpAdvanced.Controls.Add(this.btnBrowseExecutableFile);
        this.grpAdvanced.Controls.Add(this.txtExecutablePath);
        this.grpAdvanced.Controls.Add(this.lblExecutablePath);
        this.grpAdvanced.Controls.Add(this.chkConvertMetafileToPDF);
        this.grpAdvanced.Controls.Add(this.chkAppendPrinterName);
        this.grpAdvanced.Controls.Add(this.chkOutputDataFiles);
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
        this.txtExecutablePath.TextChanged += new System.EventHandler(this.txtExecutableFile_TextChanged);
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
        // chkConvertMetafileToPDF
        // 
        this.chkConvertMetafileToPDF.AutoSize = true;
        this.chkConvertMetafileToPDF.Location = new System.Drawing.Point(9, 62);
        this.chkConvertMetafileToPDF.Name = StringDecoder.DecodeString(-709451630);
        this.chkConvertMetafileToPDF.Size = new System.Drawing.Size(252, 17);
        this.chkConvertMetafileToPDF.TabIndex = 2;
        this.chkConvertMetafileToPDF.Text = StringDecoder.DecodeString(-709451536);
        this.chkConvertMetafileToPDF.UseVisualStyleBackColor = true;
        this.chkConvertMetafileToPDF.CheckedChanged += new System.EventHandler(this.chkConvertMetafileToPDF_CheckedChanged);
        // 
        // chkAppendPrinterName
        // 
        this.chkAppendPrinterName.AutoSize = true;
        this.chkAppendPrinterName.Location = new System.Drawing.Point(9, 40);
        this.chkAppendPrinterName.Name = StringDecoder.DecodeString(-709451570);
        this.chkAppendPrinterName.Size = new System.Drawing.Size(252, 17);
        this.chkAppendPrinterName.TabIndex = 1;
        this.chkAppendPrinterName.Text = StringDecoder.DecodeString(-709451475);
        this.chkAppendPrinterName.UseVisualStyleBackColor = true;
        this.chkAppendPrinterName.CheckedChanged += new System.EventHandler(this.chkAppendPrinterName_CheckedChanged);
        // 
        // chkOutputDataFiles
        // 
        this.chkOutputDataFiles.AutoSize = true;
        this.chkOutputDataFiles.Location = new System.Drawing.Point(9, 18);
        this.chkOutputDataFiles.Name = StringDecoder.DecodeString(-709451400);
        this.chkOutputDataFiles.Size = new System.Drawing.Size(114, 17);
        this.chkOutputDataFiles.TabIndex = 0;
        this.chkOutputDataFiles.Text = StringDecoder.DecodeString(-709451438);
        this.chkOutputDataFiles.UseVisualStyleBackColor = true;
        this.chkOutputDataFiles.CheckedChanged += new System.EventHandler(this.chkOutputDataFiles_CheckedChanged);
        // 
        // grpPrinter
        // 
        this.grpPrinter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.grpPrinter.Controls.Add(this.lkbPrintingTips);
        this.grpPrinter.Controls.Add(this.btnResetScheduler);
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
        // btnResetScheduler
        // 
        this.btnResetScheduler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnResetScheduler.Location = new System.Drawing.Point(332, 84);
        this.btnResetScheduler.Name = StringDecoder.DecodeString(-709451268);
        this.btnResetScheduler.Size = new System.Drawing.Size(173, 23);
        this.btnResetScheduler.TabIndex = 1;
        this.btnResetScheduler.Text = StringDecoder.DecodeString(-709451068);
        this.btnResetScheduler.UseVisualStyleBackColor = true;
        this.btnResetScheduler.Click += new System.EventHandler(this.btnResetScheduler_Click);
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
        // chkConvertMetafileToPDFTif
        // 
        this.chkConvertMetafileToPDFTif.AutoSize = true;
        this.chkConvertMetafileToPDFTif.Location = new System.Drawing.Point(12, 150);
        this.chkConvertMetafileToPDFTif.Name = StringDecoder.DecodeString(-709451323);
        this.chkConvertMetafileToPDFTif.Size = new System.Drawing.Size(331, 17);
        this.chkConvertMetafileToPDFTif.TabIndex = 4;
        this.chkConvertMetafileToPDFTif.Text = StringDecoder.DecodeString(-709444034);
        this.chkConvertMetafileToPDFTif.UseVisualStyleBackColor = true;
        this.chkConvertMetafileToPDFTif.CheckedChanged += new System.EventHandler(this.chkConvertMetafileToPDFTif_CheckedChanged);
        // 
        // SettingsPanel2
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.chkConvertMetafileToPDFTif);
        this.Controls.Add(this.grpPrinter);
        this.Controls.Add(this.grpAdvanced);
        this.Controls.Add(this.chkExportImageFiles);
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
    private System.Windows.Forms.CheckBox chkAppendPrinterName;
    private System.Windows.Forms.GroupBox grpAdvanced;
    private System.Windows.Forms.Button btnBrowseExecutableFile;
    private System.Windows.Forms.TextBox txtExecutablePath;
    private System.Windows.Forms.Label lblExecutablePath;
    private System.Windows.Forms.CheckBox chkConvertMetafileToPDF;
    private System.Windows.Forms.CheckBox chkOutputDataFiles;
    private System.Windows.Forms.CheckBox chkExportImageFiles;
    private System.Windows.Forms.GroupBox grpPrinter;
    private System.Windows.Forms.Label lblPrinterDescription;
    private System.Windows.Forms.Button btnResetScheduler;
    private System.Windows.Forms.LinkLabel lkbPrintingTips;
    private System.Windows.Forms.CheckBox chkConvertMetafileToPDFTif;
}
