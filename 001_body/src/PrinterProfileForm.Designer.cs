partial class PrinterProfileForm
{
    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.lblTitle = new System.Windows.Forms.Label();
        this.pbLogo = new System.Windows.Forms.PictureBox();
        this.pbBanner = new System.Windows.Forms.PictureBox();
        this.grpPrinter = new System.Windows.Forms.GroupBox();
        this.cboPrinter = new System.Windows.Forms.ComboBox();
        this.lblPaper = new System.Windows.Forms.Label();
        this.cboPaper = new System.Windows.Forms.ComboBox();
        this.grpOptions = new System.Windows.Forms.GroupBox();
        this.pnlOptions = new System.Windows.Forms.Panel();
        this.chkOption1 = new System.Windows.Forms.CheckBox();
        this.chkOption2 = new System.Windows.Forms.CheckBox();
        this.chkOption3 = new System.Windows.Forms.CheckBox();
        this.chkOption4 = new System.Windows.Forms.CheckBox();
        this.chkOption5 = new System.Windows.Forms.CheckBox();
        this.chkOption6 = new System.Windows.Forms.CheckBox();
        this.chkOption7 = new System.Windows.Forms.CheckBox();
        this.chkOption8 = new System.Windows.Forms.CheckBox();
        this.chkOption9 = new System.Windows.Forms.CheckBox();
        this.chkOption10 = new System.Windows.Forms.CheckBox();
        this.chkOption11 = new System.Windows.Forms.CheckBox();
        this.chkOption12 = new System.Windows.Forms.CheckBox();
        this.chkOption13 = new System.Windows.Forms.CheckBox();
        this.grpDefault = new System.Windows.Forms.GroupBox();
        this.lblDefaultProfile = new System.Windows.Forms.Label();
        this.cboDefaultProfile = new System.Windows.Forms.ComboBox();
        this.chkDefaultProfile = new System.Windows.Forms.CheckBox();
        this.grpProfiles = new System.Windows.Forms.GroupBox();
        this.pnlProfiles = new System.Windows.Forms.Panel();
        this.lblProfile = new System.Windows.Forms.Label();
        this.cboProfile = new System.Windows.Forms.ComboBox();
        this.lstProfiles = new System.Windows.Forms.ListBox();
        this.btnApplyProfile = new System.Windows.Forms.Button();
        this.btnCreateProfile = new System.Windows.Forms.Button();
        this.btnDeleteProfile = new System.Windows.Forms.Button();
        this.btnExportProfile = new System.Windows.Forms.Button();
        this.btnBrowse = new System.Windows.Forms.Button();
        this.lstSettings = new System.Windows.Forms.ListBox();
        this.chkPasswordProtect = new System.Windows.Forms.CheckBox();
        this.lblPassword = new System.Windows.Forms.Label();
        this.lblStatus = new System.Windows.Forms.Label();
        this.btnOK = new System.Windows.Forms.Button();
        this.btnCancel = new System.Windows.Forms.Button();
        this.grpPrinter.SuspendLayout();
        this.grpOptions.SuspendLayout();
        this.pnlOptions.SuspendLayout();
        this.grpDefault.SuspendLayout();
        this.grpProfiles.SuspendLayout();
        this.pnlProfiles.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbBanner)).BeginInit();
        this.SuspendLayout();
        // 
        // pbLogo
        // 
        this.pbLogo.Location = new System.Drawing.Point(12, 10);
        this.pbLogo.Name = "pbLogo";
        this.pbLogo.Size = new System.Drawing.Size(48, 48);
        this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        this.pbLogo.TabIndex = 0;
        this.pbLogo.TabStop = false;
        // 
        // lblTitle
        // 
        this.lblTitle.AutoSize = true;
        this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblTitle.Location = new System.Drawing.Point(68, 24);
        this.lblTitle.Name = "lblTitle";
        this.lblTitle.Size = new System.Drawing.Size(134, 20);
        this.lblTitle.TabIndex = 1;
        this.lblTitle.Text = "Printer Profiles";
        // 
        // pbBanner
        // 
        this.pbBanner.Location = new System.Drawing.Point(280, 10);
        this.pbBanner.Name = "pbBanner";
        this.pbBanner.Size = new System.Drawing.Size(348, 48);
        this.pbBanner.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pbBanner.TabIndex = 2;
        this.pbBanner.TabStop = false;
        // 
        // grpPrinter
        // 
        this.grpPrinter.Controls.Add(this.cboPrinter);
        this.grpPrinter.Controls.Add(this.lblPaper);
        this.grpPrinter.Controls.Add(this.cboPaper);
        this.grpPrinter.Location = new System.Drawing.Point(12, 66);
        this.grpPrinter.Name = "grpPrinter";
        this.grpPrinter.Size = new System.Drawing.Size(300, 80);
        this.grpPrinter.TabIndex = 3;
        this.grpPrinter.TabStop = false;
        this.grpPrinter.Text = "Printer";
        // 
        // cboPrinter
        // 
        this.cboPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboPrinter.FormattingEnabled = true;
        this.cboPrinter.Location = new System.Drawing.Point(10, 20);
        this.cboPrinter.Name = "cboPrinter";
        this.cboPrinter.Size = new System.Drawing.Size(280, 21);
        this.cboPrinter.TabIndex = 0;
        // 
        // lblPaper
        // 
        this.lblPaper.AutoSize = true;
        this.lblPaper.Location = new System.Drawing.Point(8, 51);
        this.lblPaper.Name = "lblPaper";
        this.lblPaper.Size = new System.Drawing.Size(38, 13);
        this.lblPaper.TabIndex = 1;
        this.lblPaper.Text = "Paper:";
        // 
        // cboPaper
        // 
        this.cboPaper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboPaper.FormattingEnabled = true;
        this.cboPaper.Location = new System.Drawing.Point(60, 47);
        this.cboPaper.Name = "cboPaper";
        this.cboPaper.Size = new System.Drawing.Size(230, 21);
        this.cboPaper.TabIndex = 2;
        // 
        // grpOptions
        // 
        this.grpOptions.Controls.Add(this.pnlOptions);
        this.grpOptions.Location = new System.Drawing.Point(12, 152);
        this.grpOptions.Name = "grpOptions";
        this.grpOptions.Size = new System.Drawing.Size(300, 190);
        this.grpOptions.TabIndex = 4;
        this.grpOptions.TabStop = false;
        this.grpOptions.Text = "Options";
        // 
        // pnlOptions
        // 
        this.pnlOptions.AutoScroll = true;
        this.pnlOptions.Controls.Add(this.chkOption1);
        this.pnlOptions.Controls.Add(this.chkOption2);
        this.pnlOptions.Controls.Add(this.chkOption3);
        this.pnlOptions.Controls.Add(this.chkOption4);
        this.pnlOptions.Controls.Add(this.chkOption5);
        this.pnlOptions.Controls.Add(this.chkOption6);
        this.pnlOptions.Controls.Add(this.chkOption7);
        this.pnlOptions.Controls.Add(this.chkOption8);
        this.pnlOptions.Controls.Add(this.chkOption9);
        this.pnlOptions.Controls.Add(this.chkOption10);
        this.pnlOptions.Controls.Add(this.chkOption11);
        this.pnlOptions.Controls.Add(this.chkOption12);
        this.pnlOptions.Controls.Add(this.chkOption13);
        this.pnlOptions.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pnlOptions.Location = new System.Drawing.Point(3, 16);
        this.pnlOptions.Name = "pnlOptions";
        this.pnlOptions.Size = new System.Drawing.Size(294, 171);
        this.pnlOptions.TabIndex = 0;
        // 
        // chkOption1
        // 
        this.chkOption1.AutoSize = true;
        this.chkOption1.Location = new System.Drawing.Point(6, 4);
        this.chkOption1.Name = "chkOption1";
        this.chkOption1.Size = new System.Drawing.Size(56, 17);
        this.chkOption1.TabIndex = 0;
        this.chkOption1.Text = "Copies";
        this.chkOption1.UseVisualStyleBackColor = true;
        // 
        // chkOption2
        // 
        this.chkOption2.AutoSize = true;
        this.chkOption2.Location = new System.Drawing.Point(6, 27);
        this.chkOption2.Name = "chkOption2";
        this.chkOption2.Size = new System.Drawing.Size(87, 17);
        this.chkOption2.TabIndex = 1;
        this.chkOption2.Text = "Orientation";
        this.chkOption2.UseVisualStyleBackColor = true;
        // 
        // chkOption3
        // 
        this.chkOption3.AutoSize = true;
        this.chkOption3.Location = new System.Drawing.Point(6, 50);
        this.chkOption3.Name = "chkOption3";
        this.chkOption3.Size = new System.Drawing.Size(50, 17);
        this.chkOption3.TabIndex = 2;
        this.chkOption3.Text = "Scale";
        this.chkOption3.UseVisualStyleBackColor = true;
        // 
        // chkOption4
        // 
        this.chkOption4.AutoSize = true;
        this.chkOption4.Location = new System.Drawing.Point(6, 73);
        this.chkOption4.Name = "chkOption4";
        this.chkOption4.Size = new System.Drawing.Size(56, 17);
        this.chkOption4.TabIndex = 3;
        this.chkOption4.Text = "Duplex";
        this.chkOption4.UseVisualStyleBackColor = true;
        // 
        // chkOption5
        // 
        this.chkOption5.AutoSize = true;
        this.chkOption5.Location = new System.Drawing.Point(6, 96);
        this.chkOption5.Name = "chkOption5";
        this.chkOption5.Size = new System.Drawing.Size(81, 17);
        this.chkOption5.TabIndex = 4;
        this.chkOption5.Text = "Color mode";
        this.chkOption5.UseVisualStyleBackColor = true;
        // 
        // chkOption6
        // 
        this.chkOption6.AutoSize = true;
        this.chkOption6.Location = new System.Drawing.Point(6, 119);
        this.chkOption6.Name = "chkOption6";
        this.chkOption6.Size = new System.Drawing.Size(62, 17);
        this.chkOption6.TabIndex = 5;
        this.chkOption6.Text = "Quality";
        this.chkOption6.UseVisualStyleBackColor = true;
        // 
        // chkOption7
        // 
        this.chkOption7.AutoSize = true;
        this.chkOption7.Location = new System.Drawing.Point(6, 142);
        this.chkOption7.Name = "chkOption7";
        this.chkOption7.Size = new System.Drawing.Size(81, 17);
        this.chkOption7.TabIndex = 6;
        this.chkOption7.Text = "Resolution";
        this.chkOption7.UseVisualStyleBackColor = true;
        // 
        // chkOption8
        // 
        this.chkOption8.AutoSize = true;
        this.chkOption8.Location = new System.Drawing.Point(150, 4);
        this.chkOption8.Name = "chkOption8";
        this.chkOption8.Size = new System.Drawing.Size(81, 17);
        this.chkOption8.TabIndex = 7;
        this.chkOption8.Text = "Paper size";
        this.chkOption8.UseVisualStyleBackColor = true;
        // 
        // chkOption9
        // 
        this.chkOption9.AutoSize = true;
        this.chkOption9.Location = new System.Drawing.Point(150, 27);
        this.chkOption9.Name = "chkOption9";
        this.chkOption9.Size = new System.Drawing.Size(81, 17);
        this.chkOption9.TabIndex = 8;
        this.chkOption9.Text = "Paper tray";
        this.chkOption9.UseVisualStyleBackColor = true;
        // 
        // chkOption10
        // 
        this.chkOption10.AutoSize = true;
        this.chkOption10.Location = new System.Drawing.Point(150, 50);
        this.chkOption10.Name = "chkOption10";
        this.chkOption10.Size = new System.Drawing.Size(68, 17);
        this.chkOption10.TabIndex = 9;
        this.chkOption10.Text = "Offset X";
        this.chkOption10.UseVisualStyleBackColor = true;
        // 
        // chkOption11
        // 
        this.chkOption11.AutoSize = true;
        this.chkOption11.Location = new System.Drawing.Point(150, 73);
        this.chkOption11.Name = "chkOption11";
        this.chkOption11.Size = new System.Drawing.Size(68, 17);
        this.chkOption11.TabIndex = 10;
        this.chkOption11.Text = "Offset Y";
        this.chkOption11.UseVisualStyleBackColor = true;
        // 
        // chkOption12
        // 
        this.chkOption12.AutoSize = true;
        this.chkOption12.Location = new System.Drawing.Point(150, 96);
        this.chkOption12.Name = "chkOption12";
        this.chkOption12.Size = new System.Drawing.Size(81, 17);
        this.chkOption12.TabIndex = 11;
        this.chkOption12.Text = "Fax output";
        this.chkOption12.UseVisualStyleBackColor = true;
        // 
        // chkOption13
        // 
        this.chkOption13.AutoSize = true;
        this.chkOption13.Location = new System.Drawing.Point(150, 119);
        this.chkOption13.Name = "chkOption13";
        this.chkOption13.Size = new System.Drawing.Size(74, 17);
        this.chkOption13.TabIndex = 12;
        this.chkOption13.Text = "Watermark";
        this.chkOption13.UseVisualStyleBackColor = true;
        // 
        // grpDefault
        // 
        this.grpDefault.Controls.Add(this.lblDefaultProfile);
        this.grpDefault.Controls.Add(this.cboDefaultProfile);
        this.grpDefault.Controls.Add(this.chkDefaultProfile);
        this.grpDefault.Location = new System.Drawing.Point(12, 348);
        this.grpDefault.Name = "grpDefault";
        this.grpDefault.Size = new System.Drawing.Size(300, 78);
        this.grpDefault.TabIndex = 5;
        this.grpDefault.TabStop = false;
        this.grpDefault.Text = "Default profile";
        // 
        // lblDefaultProfile
        // 
        this.lblDefaultProfile.AutoSize = true;
        this.lblDefaultProfile.Location = new System.Drawing.Point(8, 23);
        this.lblDefaultProfile.Name = "lblDefaultProfile";
        this.lblDefaultProfile.Size = new System.Drawing.Size(82, 13);
        this.lblDefaultProfile.TabIndex = 0;
        this.lblDefaultProfile.Text = "Default profile:";
        // 
        // cboDefaultProfile
        // 
        this.cboDefaultProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboDefaultProfile.FormattingEnabled = true;
        this.cboDefaultProfile.Location = new System.Drawing.Point(100, 20);
        this.cboDefaultProfile.Name = "cboDefaultProfile";
        this.cboDefaultProfile.Size = new System.Drawing.Size(190, 21);
        this.cboDefaultProfile.TabIndex = 1;
        // 
        // chkDefaultProfile
        // 
        this.chkDefaultProfile.AutoSize = true;
        this.chkDefaultProfile.Location = new System.Drawing.Point(10, 50);
        this.chkDefaultProfile.Name = "chkDefaultProfile";
        this.chkDefaultProfile.Size = new System.Drawing.Size(155, 17);
        this.chkDefaultProfile.TabIndex = 2;
        this.chkDefaultProfile.Text = "Use as default profile";
        this.chkDefaultProfile.UseVisualStyleBackColor = true;
        // 
        // grpProfiles
        // 
        this.grpProfiles.Controls.Add(this.pnlProfiles);
        this.grpProfiles.Controls.Add(this.lstProfiles);
        this.grpProfiles.Controls.Add(this.btnApplyProfile);
        this.grpProfiles.Controls.Add(this.btnCreateProfile);
        this.grpProfiles.Controls.Add(this.btnDeleteProfile);
        this.grpProfiles.Controls.Add(this.btnExportProfile);
        this.grpProfiles.Controls.Add(this.btnBrowse);
        this.grpProfiles.Controls.Add(this.lstSettings);
        this.grpProfiles.Controls.Add(this.chkPasswordProtect);
        this.grpProfiles.Controls.Add(this.lblPassword);
        this.grpProfiles.Location = new System.Drawing.Point(324, 66);
        this.grpProfiles.Name = "grpProfiles";
        this.grpProfiles.Size = new System.Drawing.Size(304, 360);
        this.grpProfiles.TabIndex = 6;
        this.grpProfiles.TabStop = false;
        this.grpProfiles.Text = "Profiles";
        // 
        // pnlProfiles
        // 
        this.pnlProfiles.Controls.Add(this.lblProfile);
        this.pnlProfiles.Controls.Add(this.cboProfile);
        this.pnlProfiles.Location = new System.Drawing.Point(8, 18);
        this.pnlProfiles.Name = "pnlProfiles";
        this.pnlProfiles.Size = new System.Drawing.Size(288, 28);
        this.pnlProfiles.TabIndex = 0;
        // 
        // lblProfile
        // 
        this.lblProfile.AutoSize = true;
        this.lblProfile.Location = new System.Drawing.Point(0, 7);
        this.lblProfile.Name = "lblProfile";
        this.lblProfile.Size = new System.Drawing.Size(39, 13);
        this.lblProfile.TabIndex = 0;
        this.lblProfile.Text = "Profile:";
        // 
        // cboProfile
        // 
        this.cboProfile.FormattingEnabled = true;
        this.cboProfile.Location = new System.Drawing.Point(50, 3);
        this.cboProfile.Name = "cboProfile";
        this.cboProfile.Size = new System.Drawing.Size(238, 21);
        this.cboProfile.TabIndex = 1;
        // 
        // lstProfiles
        // 
        this.lstProfiles.FormattingEnabled = true;
        this.lstProfiles.Location = new System.Drawing.Point(8, 52);
        this.lstProfiles.Name = "lstProfiles";
        this.lstProfiles.Size = new System.Drawing.Size(190, 121);
        this.lstProfiles.TabIndex = 1;
        // 
        // btnApplyProfile
        // 
        this.btnApplyProfile.Location = new System.Drawing.Point(206, 52);
        this.btnApplyProfile.Name = "btnApplyProfile";
        this.btnApplyProfile.Size = new System.Drawing.Size(90, 23);
        this.btnApplyProfile.TabIndex = 2;
        this.btnApplyProfile.Text = "Apply";
        this.btnApplyProfile.UseVisualStyleBackColor = true;
        // 
        // btnCreateProfile
        // 
        this.btnCreateProfile.Location = new System.Drawing.Point(206, 81);
        this.btnCreateProfile.Name = "btnCreateProfile";
        this.btnCreateProfile.Size = new System.Drawing.Size(90, 23);
        this.btnCreateProfile.TabIndex = 3;
        this.btnCreateProfile.Text = "Create...";
        this.btnCreateProfile.UseVisualStyleBackColor = true;
        // 
        // btnDeleteProfile
        // 
        this.btnDeleteProfile.Location = new System.Drawing.Point(206, 110);
        this.btnDeleteProfile.Name = "btnDeleteProfile";
        this.btnDeleteProfile.Size = new System.Drawing.Size(90, 23);
        this.btnDeleteProfile.TabIndex = 4;
        this.btnDeleteProfile.Text = "Delete";
        this.btnDeleteProfile.UseVisualStyleBackColor = true;
        // 
        // btnExportProfile
        // 
        this.btnExportProfile.Location = new System.Drawing.Point(206, 139);
        this.btnExportProfile.Name = "btnExportProfile";
        this.btnExportProfile.Size = new System.Drawing.Size(62, 23);
        this.btnExportProfile.TabIndex = 5;
        this.btnExportProfile.Text = "Export...";
        this.btnExportProfile.UseVisualStyleBackColor = true;
        // 
        // btnBrowse
        // 
        this.btnBrowse.Location = new System.Drawing.Point(272, 139);
        this.btnBrowse.Name = "btnBrowse";
        this.btnBrowse.Size = new System.Drawing.Size(24, 23);
        this.btnBrowse.TabIndex = 6;
        this.btnBrowse.Text = "...";
        this.btnBrowse.UseVisualStyleBackColor = true;
        // 
        // lstSettings
        // 
        this.lstSettings.FormattingEnabled = true;
        this.lstSettings.Location = new System.Drawing.Point(8, 180);
        this.lstSettings.Name = "lstSettings";
        this.lstSettings.Size = new System.Drawing.Size(288, 134);
        this.lstSettings.TabIndex = 7;
        // 
        // chkPasswordProtect
        // 
        this.chkPasswordProtect.AutoSize = true;
        this.chkPasswordProtect.Location = new System.Drawing.Point(8, 324);
        this.chkPasswordProtect.Name = "chkPasswordProtect";
        this.chkPasswordProtect.Size = new System.Drawing.Size(118, 17);
        this.chkPasswordProtect.TabIndex = 8;
        this.chkPasswordProtect.Text = "Password protect";
        this.chkPasswordProtect.UseVisualStyleBackColor = true;
        // 
        // lblPassword
        // 
        this.lblPassword.AutoSize = true;
        this.lblPassword.Location = new System.Drawing.Point(130, 326);
        this.lblPassword.Name = "lblPassword";
        this.lblPassword.Size = new System.Drawing.Size(56, 13);
        this.lblPassword.TabIndex = 9;
        this.lblPassword.Text = "Password:";
        // 
        // lblStatus
        // 
        this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.lblStatus.Location = new System.Drawing.Point(12, 440);
        this.lblStatus.Name = "lblStatus";
        this.lblStatus.Size = new System.Drawing.Size(616, 20);
        this.lblStatus.TabIndex = 7;
        this.lblStatus.Text = "Ready";
        this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // btnOK
        // 
        this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btnOK.Location = new System.Drawing.Point(472, 485);
        this.btnOK.Name = "btnOK";
        this.btnOK.Size = new System.Drawing.Size(75, 23);
        this.btnOK.TabIndex = 8;
        this.btnOK.Text = "OK";
        this.btnOK.UseVisualStyleBackColor = true;
        // 
        // btnCancel
        // 
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Location = new System.Drawing.Point(553, 485);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(75, 23);
        this.btnCancel.TabIndex = 9;
        this.btnCancel.Text = "Cancel";
        this.btnCancel.UseVisualStyleBackColor = true;
        // 
        // PrinterProfileForm
        // 
        this.AcceptButton = this.btnOK;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new System.Drawing.Size(640, 520);
        this.Controls.Add(this.pbLogo);
        this.Controls.Add(this.lblTitle);
        this.Controls.Add(this.pbBanner);
        this.Controls.Add(this.grpPrinter);
        this.Controls.Add(this.grpOptions);
        this.Controls.Add(this.grpDefault);
        this.Controls.Add(this.grpProfiles);
        this.Controls.Add(this.lblStatus);
        this.Controls.Add(this.btnOK);
        this.Controls.Add(this.btnCancel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "PrinterProfileForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Printer Profiles";
        this.grpPrinter.ResumeLayout(false);
        this.grpPrinter.PerformLayout();
        this.grpOptions.ResumeLayout(false);
        this.pnlOptions.ResumeLayout(false);
        this.pnlOptions.PerformLayout();
        this.grpDefault.ResumeLayout(false);
        this.grpDefault.PerformLayout();
        this.grpProfiles.ResumeLayout(false);
        this.grpProfiles.PerformLayout();
        this.pnlProfiles.ResumeLayout(false);
        this.pnlProfiles.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbBanner)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
