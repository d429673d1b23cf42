partial class SplashForm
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
        this.Panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
        this.SuspendLayout();
        // 
        // Panel1
        // 
        this.Panel1.BackColor = System.Drawing.Color.White;
        this.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.Panel1.Controls.Add(this.pbLogo);
        this.Panel1.Controls.Add(this.lblTitle);
        this.Panel1.Controls.Add(this.lblDesc);
        this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.Panel1.Location = new System.Drawing.Point(0, 0);
        this.Panel1.Name = "Panel1";
        this.Panel1.Size = new System.Drawing.Size(400, 200);
        this.Panel1.TabIndex = 0;
        // 
        // pbLogo
        // 
        this.pbLogo.Location = new System.Drawing.Point(24, 67);
        this.pbLogo.Name = "pbLogo";
        this.pbLogo.Size = new System.Drawing.Size(64, 64);
        this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        this.pbLogo.TabIndex = 0;
        this.pbLogo.TabStop = false;
        // 
        // lblTitle
        // 
        this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblTitle.Location = new System.Drawing.Point(104, 67);
        this.lblTitle.Name = "lblTitle";
        this.lblTitle.Size = new System.Drawing.Size(270, 28);
        this.lblTitle.TabIndex = 1;
        this.lblTitle.Text = "Printer Manager";
        // 
        // lblDesc
        // 
        this.lblDesc.Location = new System.Drawing.Point(104, 105);
        this.lblDesc.Name = "lblDesc";
        this.lblDesc.Size = new System.Drawing.Size(270, 26);
        this.lblDesc.TabIndex = 2;
        this.lblDesc.Text = "Loading printer settings...";
        // 
        // SplashForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(400, 200);
        this.ControlBox = false;
        this.Controls.Add(this.Panel1);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.Name = "SplashForm";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Printer Manager";
        this.Panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
        this.ResumeLayout(false);
    }

    #endregion
}
