using System.Windows.Forms;

namespace LotusToCloud
{
    // SKELETON: to be written (issue 12)
    public partial class IMAPAccountDetails : UserControl
    {
        public enum ENUM_Mode
        {
            NEW,
            RESUME
        }

        public IMAPAccountDetails()
        {
        }

        public IMAPAccountDetails(MainForm p_objMainForm)
        {
        }

        internal void exportIMAP(ThreadData p_objThreadData)
        {
        }
    }
}
