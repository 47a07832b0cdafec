using System.Data;
using System.Windows.Forms;

namespace LotusToCloud
{
    // SKELETON: to be written (issue 9)
    public partial class FilterUsrCntrl : UserControl
    {
        public static string m_strOptionSelected;
        public static bool m_SharedCheck;
        public DataTable CountTable;

        public FilterUsrCntrl(DataTable p_objNsfTable, bool p_bIsDemo, string p_strOptionSelected, MainForm p_objMainForm, string p_strDomainName)
        {
        }
    }
}
