using System;
using System.Windows.Forms;

namespace LotusToCloud
{
    /// <summary>
    /// Asks for the password of a password-protected .pst file; fileNameLbl shows the file.
    /// OK keeps the typed password in m_strPSTPassword, Cancel empties it.
    /// </summary>
    public partial class PasswordForm : Form
    {
        #region Variables
        public static string m_strPSTPassword = "";
        #endregion

        #region Constructor
        public PasswordForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Event Handlers
        private void btnOk_Click(object sender, EventArgs e)
        {
            m_strPSTPassword = txtPassword.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            m_strPSTPassword = "";
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion
    }
}
