using System;
using System.Web.UI;
using System.Windows.Forms;

namespace LotusToCloud
{
    class PasswordTextTemplate : ITemplate
    {
        public void InstantiateIn(System.Web.UI.Control container)
        {
            TextBox PasswordTextBox = new TextBox();
            PasswordTextBox.PasswordChar = '*';
        }

        private void BindTextBox(object sender, EventArgs e)
        {
            TextBox boundTextBox = (TextBox)sender;
        }  
    }
}
