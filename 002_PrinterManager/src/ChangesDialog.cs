/*
 * Shows a fixed-size modal question with a read-only box listing the changes. Yes, No and Cancel
 * close it with the matching DialogResult, Enter picks Yes and Escape picks Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Asks whether the pending changes of a printer are to be saved.
/// </summary>
public sealed class ChangesDialog : Form
{
    private Label questionLabel;

    private TextBox changesTextBox;

    private Button yesButton;

    private Button noButton;

    private Button cancelButton;

    public ChangesDialog(string printerName, string changes)
    {
        this.InitializeComponent();
        this.questionLabel.Text = "Save the changed settings of printer \"" + printerName + "\"?";
        this.changesTextBox.Text = changes;
    }

    private void InitializeComponent()
    {
        this.questionLabel = new Label();
        this.changesTextBox = new TextBox();
        this.yesButton = new Button();
        this.noButton = new Button();
        this.cancelButton = new Button();
        this.SuspendLayout();
        this.questionLabel.Location = new Point(12, 9);
        this.questionLabel.Name = "questionLabel";
        this.questionLabel.Size = new Size(400, 30);
        this.questionLabel.TabIndex = 0;
        this.changesTextBox.Location = new Point(12, 42);
        this.changesTextBox.Multiline = true;
        this.changesTextBox.Name = "changesTextBox";
        this.changesTextBox.ReadOnly = true;
        this.changesTextBox.ScrollBars = ScrollBars.Vertical;
        this.changesTextBox.Size = new Size(400, 180);
        this.changesTextBox.TabIndex = 1;
        this.yesButton.DialogResult = DialogResult.Yes;
        this.yesButton.Location = new Point(175, 232);
        this.yesButton.Name = "yesButton";
        this.yesButton.Size = new Size(75, 23);
        this.yesButton.TabIndex = 2;
        this.yesButton.Text = "Yes";
        this.yesButton.UseVisualStyleBackColor = true;
        this.noButton.DialogResult = DialogResult.No;
        this.noButton.Location = new Point(256, 232);
        this.noButton.Name = "noButton";
        this.noButton.Size = new Size(75, 23);
        this.noButton.TabIndex = 3;
        this.noButton.Text = "No";
        this.noButton.UseVisualStyleBackColor = true;
        this.cancelButton.DialogResult = DialogResult.Cancel;
        this.cancelButton.Location = new Point(337, 232);
        this.cancelButton.Name = "cancelButton";
        this.cancelButton.Size = new Size(75, 23);
        this.cancelButton.TabIndex = 4;
        this.cancelButton.Text = "Cancel";
        this.cancelButton.UseVisualStyleBackColor = true;
        this.AcceptButton = this.yesButton;
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new Size(424, 267);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.noButton);
        this.Controls.Add(this.yesButton);
        this.Controls.Add(this.changesTextBox);
        this.Controls.Add(this.questionLabel);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "ChangesDialog";
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Printer Manager";
        this.ResumeLayout(false);
    }
}
