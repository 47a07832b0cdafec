/*
 * Resumes one user's IMAP-to-Google migration and records the outcome. Migrate packs the
 * credentials, server name and RESUME mode into a ThreadData, stores the domain in ObjectHolder
 * and hands the data to IMAPAccountDetails.exportIMAP. Once that returns, it reads the user's row
 * from the status report grid and passes those values to AppsStorageEngine.UpdateUserLog with a
 * DONE state.
 */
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
        /// <summary>
        /// Assigned from the caller on each Migrate call; exportIMAP receives the same report
        /// through ThreadData.
        /// </summary>
        internal StatusReportIMAP m_objStatusReport = null;
        private IMAPAccountDetails m_objIMAPAccDetails = new IMAPAccountDetails();
        private string m_strMode = "";

        internal void Migrate(string p_strGoogleUser,string p_strGooglePass,string p_strSourceName,string p_strSourcePass,string p_strUserID, string p_strIMAPMailServerName, StatusReportIMAP p_objStatusReport, string p_strDomainName)
        {
            // Each count defaults to "0" so that the log update still has values when no grid row
            // matches the source user.
            string strMails = "0", strFolder = "0", strStatus = "0", strErrorCount = "0";
            try
            {
                m_strMode = IMAPAccountDetails.ENUM_Mode.RESUME.ToString();
                m_objStatusReport = p_objStatusReport;
                ThreadData objThreadData = new ThreadData();
                objThreadData.Google_User = p_strGoogleUser;
                objThreadData.Google_Pass = p_strGooglePass;
                objThreadData.IMAP_User = p_strSourceName;
                objThreadData.IMAP_Pass = p_strSourcePass;
                objThreadData.IMAPServerName = p_strIMAPMailServerName;
                objThreadData.Mode = m_strMode;
                objThreadData.AppsUserID = p_strUserID;
                objThreadData.obj_StatusReportIMAP = m_objStatusReport;

                // Set before exportIMAP so that code reading ObjectHolder.DomainName during the
                // export sees this user's domain.
                ObjectHolder.DomainName = p_strDomainName;
                m_objIMAPAccDetails.exportIMAP(objThreadData);

                // Every row is scanned without breaking, so if several rows share the source name,
                // the last one's values win.
                foreach (DataGridViewRow row in m_objStatusReport.grdvwCurrent.Rows)
                {
                    if (row.Cells[IMAPAccountDetails.COL_IMAP_USER].Value.ToString() == p_strSourceName)
                    {
                       
                        // A cell whose Value is null throws here; the catch below logs it and
                        // UpdateUserLog is skipped. Empty text is stored as "0".
                        if (!string.IsNullOrEmpty(row.Cells[IMAPAccountDetails.COL_MAILS].Value.ToString()))
                            strMails = row.Cells[IMAPAccountDetails.COL_MAILS].Value.ToString();
                        else
                            strMails = "0";

                        if (!string.IsNullOrEmpty(row.Cells[IMAPAccountDetails.COL_FOLDER].Value.ToString()))
                            strFolder = row.Cells[IMAPAccountDetails.COL_FOLDER].Value.ToString();
                        else
                            strFolder = "0";

                        if (!string.IsNullOrEmpty(row.Cells[IMAPAccountDetails.COL_STATUS].Value.ToString()))
                            strStatus = row.Cells[IMAPAccountDetails.COL_STATUS].Value.ToString();
                        else
                            strStatus = "0";

                        if (!string.IsNullOrEmpty(row.Cells[IMAPAccountDetails.COL_ERROR].Value.ToString()))
                            strErrorCount = row.Cells[IMAPAccountDetails.COL_ERROR].Value.ToString();
                        else
                            strErrorCount = "0";

                    }
                }

                AppsStorageEngine.UpdateUserLog(p_strGoogleUser, p_strSourceName, "0",strStatus,strFolder,strErrorCount, "DONE");
             
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Resume -> Migrate ->" + ex.Message + ex.StackTrace);
            }
        }





    }


}
