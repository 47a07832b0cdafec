using System.Windows.Forms;

namespace LotusToCloud
{
    // SKELETON: to be written (issue 11)
    public partial class PasswordForm : Form
    {
        public static string str_PSTPassword = "";
        public System.Windows.Forms.Label fileNameLbl;
    }
}
