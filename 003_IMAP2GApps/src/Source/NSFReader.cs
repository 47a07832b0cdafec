using System.Collections.Generic;
using Google.GData.Apps.Migration;

namespace LotusToCloud
{
    // SKELETON: to be written (issue 9)
    class NSFReader
    {
        public NSFReader()
        {
        }

        public NSFReader(ExportFilterOptions p_objExportFilter, string p_strNsfName)
        {
        }

        public Dictionary<string, string> Convert(string p_strNsfPath, string p_strOutputDir, string p_strUserName, string p_strPassword,
            MailItemService p_objMailItemService, EmlToGoogleApps p_objEmlToGoogleApps)
        {
            return null;
        }

        public void CreateDummyEmlFile(string p_strText)
        {
        }
    }
}
