using System;
using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// Формы настройки прокси-сервера печати
/// </summary>
partial class ConnectionForm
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

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        //
        // priSvcLabel
        //

        this.priSvcLabel = new System.Windows.Forms.Label();
        this.priPortLabel = new System.Windows.Forms.Label();
        this.priUsrLabel = new System.Windows.Forms.Label();
        this.priPwdLabel = new System.Windows.Forms.Label();
        this.priPwdAckLabel = new System.Windows.Forms.Label();
        this.priTsmpsAdrLabel = new System.Windows.Forms.Label();
        this.SuspendLayout();

        this.priSvcLabel.AutoSize = true;
        this.priSvcLabel.Location = new System.Drawing.Point(12, 15);
        this.priSvcLabel.Name = "priSvcLabel";
        this.priSvcLabel.Size = new System.Drawing.Size(41, 13);
        this.priSvcLabel.TabIndex = 0;
        this.priSvcLabel.Text = @"Сервис:";

        this.priPortLabel.AutoSize = true;
        this.priPortLabel.Location = new System.Drawing.Point(12, 41);
        this.priPortLabel.Name = "priPortLabel";
        this.priPortLabel.Size = new System.Drawing.Size(29, 13);
        this.priPortLabel.TabIndex = 1;
        this.priPortLabel.Text = @"Порт:";

        this.priUsrLabel.AutoSize = true;
        this.priUsrLabel.Location = new System.Drawing.Point(12, 93);
        this.priUsrLabel.Name = "priUsrLabel";
        this.priUsrLabel.Size = new System.Drawing.Size(69, 13);
        this.priUsrLabel.TabIndex = 2;
        this.priUsrLabel.Text = @"Пользователь:";

        this.priPwdLabel.AutoSize = true;
        this.priPwdLabel.Location = new System.Drawing.Point(12, 119);
        this.priPwdLabel.Name = "priPwdLabel";
        this.priPwdLabel.Size = new System.Drawing.Size(63, 13);
        this.priPwdLabel.TabIndex = 3;
        this.priPwdLabel.Text = @"Пароль:";

        this.priPwdAckLabel.AutoSize = true;
        this.priPwdAckLabel.Location = new System.Drawing.Point(12, 145);
        this.priPwdAckLabel.Name = "priPwdAckLabel";
        this.priPwdAckLabel.Size = new System.Drawing.Size(56, 13);
        this.priPwdAckLabel.TabIndex = 4;
        this.priPwdAckLabel.Text = @"Подтверж:";

        this.priTsmpsAdrLabel.AutoSize = true;
        this.priTsmpsAdrLabel.Location = new System.Drawing.Point(12, 67);
        this.priTsmpsAdrLabel.Name = "priTsmpsAdrLabel";
        this.priTsmpsAdrLabel.Size = new System.Drawing.Size(92, 13);
        this.priTsmpsAdrLabel.TabIndex = 5;
        this.priTsmpsAdrLabel.Text = @"Сервер 1С ТСМПС:";

        //
        // priSvcTb;
        //

        this.priSvcTb = new System.Windows.Forms.TextBox();
        this.priSvcTb.Anchor = ((System.Windows.Forms.AnchorStyles)
                (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
        this.priSvcTb.Location = new System.Drawing.Point(111, 12);
        this.priSvcTb.MaxLength = 127;
        this.priSvcTb.Name = "priSvcTb";
        this.priSvcTb.Size = new System.Drawing.Size(232, 20);
        this.priSvcTb.TabIndex = 6;

        //
        // priPortTb;
        //

        this.priPortTb = new System.Windows.Forms.TextBox();
        this.priPortTb.Location = new System.Drawing.Point(111, 38);
        this.priPortTb.MaxLength = 5;
        this.priPortTb.Name = "priPortTb";
        this.priPortTb.Size = new System.Drawing.Size(57, 20);
        this.priPortTb.TabIndex = 7;

        //
        // priTsmpsAdrTb;
        //

        this.priTsmpsAdrTb = new System.Windows.Forms.TextBox();
        this.priTsmpsAdrTb.Anchor = ((System.Windows.Forms.AnchorStyles)
                (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
        this.priTsmpsAdrTb.Location = new System.Drawing.Point(111, 64);
        this.priTsmpsAdrTb.MaxLength = 64;
        this.priTsmpsAdrTb.Name = "priTsmpsAdrTb";
        this.priTsmpsAdrTb.Size = new System.Drawing.Size(232, 20);
        this.priTsmpsAdrTb.TabIndex = 8;

        //
        // priUsrTb;
        //

        this.priUsrTb = new System.Windows.Forms.TextBox();
        this.priUsrTb.Anchor = ((System.Windows.Forms.AnchorStyles)
                (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
        this.priUsrTb.Location = new System.Drawing.Point(111, 90);
        this.priUsrTb.MaxLength = 64;
        this.priUsrTb.Name = "priUsrTb";
        this.priUsrTb.Size = new System.Drawing.Size(232, 20);
        this.priUsrTb.TabIndex = 9;

        //
        // priPwdTb;
        //

        this.priPwdTb = new System.Windows.Forms.TextBox();
        this.priPwdTb.Anchor = ((System.Windows.Forms.AnchorStyles)
                (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
        this.priPwdTb.Location = new System.Drawing.Point(111, 116);
        this.priPwdTb.MaxLength = 64;
        this.priPwdTb.Name = "priPwdTb";
        this.priPwdTb.Size = new System.Drawing.Size(232, 20);
        this.priPwdTb.TabIndex = 10;
        this.priPwdTb.UseSystemPasswordChar = true;

        //
        // priPwdAckTb;
        //
        this.priPwdAckTb = new System.Windows.Forms.TextBox();
        this.priPwdAckTb.Anchor = ((System.Windows.Forms.AnchorStyles)
                (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
        this.priPwdAckTb.Location = new System.Drawing.Point(111, 142);
        this.priPwdAckTb.MaxLength = 64;
        this.priPwdAckTb.Name = "priPwdAckTb";
        this.priPwdAckTb.Size = new System.Drawing.Size(232, 20);
        this.priPwdAckTb.TabIndex = 11;
        this.priPwdAckTb.UseSystemPasswordChar = true;

        //
        // priSrvChk;
        //

        this.priSrvChk = new System.Windows.Forms.CheckBox();
        this.priSrvChk.AutoSize = true;
        this.priSrvChk.Location = new System.Drawing.Point(12, 175);
        this.priSrvChk.Name = "priSrvChk";
        this.priSrvChk.Size = new System.Drawing.Size(82, 17);
        this.priSrvChk.TabIndex = 12;
        this.priSrvChk.Text = @"Использовать";
        this.priSrvChk.UseVisualStyleBackColor = true;

        //
        // priExecBtn;
        //

        this.priExecBtn = new System.Windows.Forms.Button();
        this.priExecBtn.Anchor = ((System.Windows.Forms.AnchorStyles)
                                  (((System.Windows.Forms.AnchorStyles.Top
                                     | System.Windows.Forms.AnchorStyles.Right))));
        this.priExecBtn.Location = new System.Drawing.Point(243, 171);
        this.priExecBtn.Name = "priExecBtn";
        this.priExecBtn.Size = new System.Drawing.Size(100, 23);
        this.priExecBtn.TabIndex = 13;
        this.priExecBtn.Text = @"Выполнить";
        this.priExecBtn.UseVisualStyleBackColor = true;
        this.priExecBtn.Click += new System.EventHandler(this.OnExecuteClick);

        //
        // priSaveBtn;
        //

        this.priSaveBtn = new System.Windows.Forms.Button();
        this.priSaveBtn.Location = new System.Drawing.Point(75, 205);
        this.priSaveBtn.Name = "priSaveBtn";
        this.priSaveBtn.Size = new System.Drawing.Size(75, 23);
        this.priSaveBtn.TabIndex = 14;
        this.priSaveBtn.Text = @"Сохранить";
        this.priSaveBtn.UseVisualStyleBackColor = true;
        this.priSaveBtn.Click += new System.EventHandler(this.OnSaveClick);

        //
        // priCnclBtn;
        //

        this.priCnclBtn = new System.Windows.Forms.Button();
        this.priCnclBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.priCnclBtn.Location = new System.Drawing.Point(205, 205);
        this.priCnclBtn.Name = "priCnclBtn";
        this.priCnclBtn.Size = new System.Drawing.Size(75, 23);
        this.priCnclBtn.TabIndex = 15;
        this.priCnclBtn.Text = @"Отменить";
        this.priCnclBtn.UseVisualStyleBackColor = true;

        //
        // ProxyPrintingForm
        //

        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(355, 240);
        this.Controls.Add(this.priCnclBtn);
        this.Controls.Add(this.priSaveBtn);
        this.Controls.Add(this.priExecBtn);
        this.Controls.Add(this.priSrvChk);
        this.Controls.Add(this.priPwdAckTb);
        this.Controls.Add(this.priPwdTb);
        this.Controls.Add(this.priUsrTb);
        this.Controls.Add(this.priTsmpsAdrTb);
        this.Controls.Add(this.priPortTb);
        this.Controls.Add(this.priSvcTb);
        this.Controls.Add(this.priTsmpsAdrLabel);
        this.Controls.Add(this.priPwdAckLabel);
        this.Controls.Add(this.priPwdLabel);
        this.Controls.Add(this.priUsrLabel);
        this.Controls.Add(this.priPortLabel);
        this.Controls.Add(this.priSvcLabel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = @"ProxyPrintingForm";
        this.Text = @"Прокси-сервер печати";
        this.AcceptButton = this.priSaveBtn;
        this.CancelButton = this.priCnclBtn;
        this.Load += new System.EventHandler(this.OnFormLoad);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Label priSvcLabel;
    private System.Windows.Forms.Label priPortLabel;
    private System.Windows.Forms.Label priUsrLabel;
    private System.Windows.Forms.Label priPwdLabel;
    private System.Windows.Forms.Label priPwdAckLabel;
    private System.Windows.Forms.Label priTsmpsAdrLabel;
    private System.Windows.Forms.TextBox priSvcTb;
    private System.Windows.Forms.TextBox priPortTb;
    private System.Windows.Forms.TextBox priTsmpsAdrTb;
    private System.Windows.Forms.TextBox priUsrTb;
    private System.Windows.Forms.TextBox priPwdTb;
    private System.Windows.Forms.TextBox priPwdAckTb;
    private System.Windows.Forms.CheckBox priSrvChk;
    private System.Windows.Forms.Button priExecBtn;
    private System.Windows.Forms.Button priSaveBtn;
    private System.Windows.Forms.Button priCnclBtn;
}
