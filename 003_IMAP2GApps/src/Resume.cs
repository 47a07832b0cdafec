using System;
using System.Collections.Generic;
using System.Windows.Forms;

using QUARENOR.Migration.Cloud;

using log4net;
using log4net.Core;

namespace LotusToCloud
{
    class Resume
    {
        private log4net.ILog m_objLogFile = log4net.LogManager.GetLogger("");
        internal StatusReportIMAP m_objStatusReport = null;
        private IMAPAccountDetails m_objIMAPAccDetails = new IMAPAccountDetails();
        private string mode = "";

        internal void Migrate(string userName,string password,string sourceType,string p_SourcePass,string userLogID, string p_IMAPMailServerName, StatusReportIMAP p_objStatusReport, string p_domainName)
        {
            string txtSend = "0", txtReceive = "0", txtSkipped = "0", strErrorCount = "0";
            try
            {
                mode = IMAPAccountDetails.ENUM_Mode.RESUME.ToString();
                m_objStatusReport = p_objStatusReport;
                ThreadData threaddata = new ThreadData();
                threaddata.Google_User = userName;
                threaddata.Google_Pass = password;
                threaddata.IMAP_User = sourceType;
                threaddata.IMAP_Pass = p_SourcePass;
                threaddata.IMAPServerName = p_IMAPMailServerName;
                threaddata.Mode = mode;
                threaddata.AppsUserID = userLogID;
                threaddata.obj_StatusReportIMAP = m_objStatusReport;

                ObjectHolder.DomainName = p_domainName;
                m_objIMAPAccDetails.exportIMAP(threaddata);

                foreach (DataGridViewRow drRow in m_objStatusReport.grdvwCurrent.Rows)
                {
                    if (drRow.Cells[1].Value.ToString() == sourceType)
                    {
                       
                        if (!string.IsNullOrEmpty(drRow.Cells[2].Value.ToString()))
                            txtSend = drRow.Cells[2].Value.ToString();
                        else
                            txtSend = "0";

                        if (!string.IsNullOrEmpty(drRow.Cells[3].Value.ToString()))
                            txtReceive = drRow.Cells[3].Value.ToString();
                        else
                            txtReceive = "0";

                        if (!string.IsNullOrEmpty(drRow.Cells[4].Value.ToString()))
                            txtSkipped = drRow.Cells[4].Value.ToString();
                        else
                            txtSkipped = "0";

                        if (!string.IsNullOrEmpty(drRow.Cells[5].Value.ToString()))
                            strErrorCount = drRow.Cells[5].Value.ToString();
                        else
                            strErrorCount = "0";

                    }
                }

                AppsStorageEngine.UpdateUserLog(userName, sourceType, "0",txtSkipped,txtReceive,strErrorCount, "DONE");
             
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Resume -> Migrate ->" + ex.Message + ex.StackTrace);
            }
        }





    }


}
