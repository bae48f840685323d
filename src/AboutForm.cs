/*
 * Shows the About dialog and fills the version label from the application's product version.
 */
namespace EPThingy
{
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();
            lblVersion.Text = "Version " + Application.ProductVersion;
        }
    }
}
