partial class AboutForm
{
    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.Panel1 = new System.Windows.Forms.Panel();
        this.pbLogo = new System.Windows.Forms.PictureBox();
        this.lblTitle = new System.Windows.Forms.Label();
        this.lblDesc = new System.Windows.Forms.Label();
        this.btncancel = new System.Windows.Forms.Button();
        this.Panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
        this.SuspendLayout();
        // 
        // Panel1
        // 
        this.Panel1.BackColor = System.Drawing.Color.White;
        this.Panel1.Controls.Add(this.pbLogo);
        this.Panel1.Controls.Add(this.lblTitle);
        this.Panel1.Controls.Add(this.lblDesc);
        this.Panel1.Location = new System.Drawing.Point(0, 0);
        this.Panel1.Name = "Panel1";
        this.Panel1.Size = new System.Drawing.Size(384, 120);
        this.Panel1.TabIndex = 0;
        // 
        // pbLogo
        // 
        this.pbLogo.Location = new System.Drawing.Point(16, 28);
        this.pbLogo.Name = "pbLogo";
        this.pbLogo.Size = new System.Drawing.Size(64, 64);
        this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        this.pbLogo.TabIndex = 0;
        this.pbLogo.TabStop = false;
        // 
        // lblTitle
        // 
        this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblTitle.Location = new System.Drawing.Point(96, 28);
        this.lblTitle.Name = "lblTitle";
        this.lblTitle.Size = new System.Drawing.Size(272, 24);
        this.lblTitle.TabIndex = 1;
        this.lblTitle.Text = "Printer Manager";
        // 
        // lblDesc
        // 
        this.lblDesc.Location = new System.Drawing.Point(96, 60);
        this.lblDesc.Name = "lblDesc";
        this.lblDesc.Size = new System.Drawing.Size(272, 32);
        this.lblDesc.TabIndex = 2;
        this.lblDesc.Text = "Settings for virtual printer drivers.";
        // 
        // btncancel
        // 
        this.btncancel.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btncancel.Location = new System.Drawing.Point(297, 132);
        this.btncancel.Name = "btncancel";
        this.btncancel.Size = new System.Drawing.Size(75, 23);
        this.btncancel.TabIndex = 1;
        this.btncancel.Text = "OK";
        this.btncancel.UseVisualStyleBackColor = true;
        // 
        // AboutForm
        // 
        this.AcceptButton = this.btncancel;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btncancel;
        this.ClientSize = new System.Drawing.Size(384, 167);
        this.Controls.Add(this.Panel1);
        this.Controls.Add(this.btncancel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "AboutForm";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "About Printer Manager";
        this.Panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
        this.ResumeLayout(false);
    }

    #endregion
}
