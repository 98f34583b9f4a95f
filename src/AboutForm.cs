using System;
using System.Windows.Forms;

namespace Image_Viewer_Enhanced
{
    public partial class AboutForm : Form
    {
        public AboutForm(Boolean fullScreen)
        {
            InitializeComponent();

            // Over a full screen window the dialog is centred on the screen, else on the window.
            StartPosition = fullScreen ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
            lblProduct.Text = Application.ProductName + Environment.NewLine + "Version " + Application.ProductVersion;
        }
    }
}
