using System.Windows.Forms;

namespace LotusToCloud
{
    // SKELETON: to be written (issue 9)
    public partial class StatusReport : Form
    {
        public System.Windows.Forms.DataGridView grdvwCurrent;
        public System.Windows.Forms.Button btnOk;
    }
}
