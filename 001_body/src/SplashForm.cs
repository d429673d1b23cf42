/*
 * Declares a splash form with a logo, title and description labels and a panel; the constructor
 * builds them and Dispose frees the component container.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class SplashForm : Form
{
    private IContainer components;

    private PictureBox pbLogo;

    private Label lblDesc;

    private Label lblTitle;

    private Panel Panel1;

    public SplashForm()
    {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }
}
