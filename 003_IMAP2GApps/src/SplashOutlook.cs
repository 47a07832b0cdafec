/*
 * A plain Windows Forms window that only builds its components.
 */
using System.Windows.Forms;

namespace LotusToCloud
{
    public partial class SplashOutlook : Form
    {
        public SplashOutlook()
        {
            InitializeComponent();
        }
    }
}
