/*
 * Supplies a Web Forms template whose InstantiateIn creates a Windows Forms TextBox that masks
 * every typed character with an asterisk.
 */
using System;
using System.Web.UI;
using System.Windows.Forms;

namespace LotusToCloud
{
    class PasswordTextTemplate : ITemplate
    {
        public void InstantiateIn(System.Web.UI.Control container)
        {
            TextBox txtPassword = new TextBox();
            txtPassword.PasswordChar = '*';
        }

        private void BindTextBox(object sender, EventArgs e)
        {
            TextBox boundTextBox = (TextBox)sender;
        }  
    }
}
