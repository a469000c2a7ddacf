using System.Windows.Forms;

namespace rptSesionesYVentas
{
    /// <summary>
    /// Shown while the report is built in the background; uiOptions closes it when the work ends.
    /// </summary>
    public partial class Loading : Form
    {
        public Loading()
        {
            InitializeComponent();
        }
    }
}
