using System.Windows.Forms;
using IxvaRo.OpenImage.Lib.Info;

namespace IxvaRo.OpenImage.Dialogs
{
    /// <summary>
    /// Represents the about dialog.
    /// </summary>
    internal partial class FormAbout : Form
    {
        /// <summary>
        /// Constructs the dialog with the product's name, version, copyright and description.
        /// </summary>
        public FormAbout()
        {
            InitializeComponent();

            Text = "About " + ProgramInformation.Product;
            labelProduct.Text = ProgramInformation.Product;
            labelVersion.Text = "Version " + ProgramInformation.Version;
            labelCopyright.Text = ProgramInformation.Copyright;
            labelDescription.Text = ProgramInformation.Description;
        }
    }
}
