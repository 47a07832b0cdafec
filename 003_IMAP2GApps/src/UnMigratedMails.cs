/*
 * Uploads one IMAP source's mail to Google Apps through AppsStorageEngine.UploadEML. Progress from
 * the upload is mirrored into the grid of a StatusReportIMAP. Migrate stores that form, sets the
 * static domain on ObjectHolder and hooks the uploader's count and error-count events. The
 * handlers find rows by the IMAP-user column and overwrite one cell. Migrate must run before any
 * update method, because those methods read the stored form. Every update method logs and swallows
 * its own exceptions.
 */
using QUARENOR.Migration.Cloud;
using log4net;
using System;
using System.Net.Mail;
using System.Windows.Forms;
using Google.GData.Apps;
using Google.GData.Contacts;
using Google.GData.Calendar;
using Google.GData.Client;
using Google.GData.Extensions;

namespace LotusToCloud
{
    class UnMigratedMails
    {
        private log4net.ILog m_objLogFile;
        /// <summary>
        /// Set only by Migrate. An update method called earlier throws on the null reference and
        /// only logs it.
        /// </summary>
        private StatusReportIMAP m_objStatusReport;

        public UnMigratedMails()
        {
            m_objLogFile = log4net.LogManager.GetLogger("");
        }

        /// <summary>
        /// Writes p_strStatus into cell 4 of every row whose IMAP-user cell equals p_strMailboxName
        /// in an exact, case-sensitive comparison. It does not stop at the first match. A row with
        /// a null key cell makes ToString throw, which ends the loop at that row with a log entry.
        /// </summary>
        public void updateCalenderStatus(string p_strStatus, string p_strMailboxName)
        {
            try
            {
                // DoEvents before and after the loop lets the window handle pending messages such
                // as repaints, so the new value shows while the caller keeps the thread busy.
                Application.DoEvents();
                foreach (DataGridViewRow row in m_objStatusReport.grdvwCurrent.Rows)
                {
                    if (row.Cells[IMAPAccountDetails.COL_IMAP_USER].Value.ToString() == p_strMailboxName)
                    {
                        row.Cells[4].Value = p_strStatus;
                    }
                }
                Application.DoEvents();
            }
            catch (Exception objEx)
            {
                m_objLogFile.Error("NsfToEml class -> updateCalenderStatus() : " + objEx.Message);
                m_objLogFile.Error("NsfToEml class -> updateCalenderStatus() :  On " + objEx.StackTrace);
            }
        }

        /// <summary>
        /// Matches rows the same way as updateCalenderStatus but writes into cell 3.
        /// </summary>
        public void updateContactsStatus(string p_strStatus, string p_strMailboxName)
        {
            try
            {
                Application.DoEvents();
                foreach (DataGridViewRow row in m_objStatusReport.grdvwCurrent.Rows)
                {
                    if (row.Cells[IMAPAccountDetails.COL_IMAP_USER].Value.ToString() == p_strMailboxName)
                    {
                        row.Cells[3].Value = p_strStatus;
                    }
                }
                Application.DoEvents();
            }
            catch (Exception objEx)
            {
                m_objLogFile.Error("NsfToEml class -> updateContactsStatus() : " + objEx.Message);
                m_objLogFile.Error("NsfToEml class -> updateContactsStatus() :  On " + objEx.StackTrace);
            }
        }

        /// <summary>
        /// Reached from the error-count event. Writes into cell 4 of matching rows and also pumps
        /// messages before and after each row.
        /// </summary>
        public void updateErrorStatus(string p_strStatus, string p_strMailboxName)
        {
            try
            {
                Application.DoEvents();
                foreach (DataGridViewRow row in m_objStatusReport.grdvwCurrent.Rows)
                {
                    Application.DoEvents();
                    if (row.Cells[IMAPAccountDetails.COL_IMAP_USER].Value.ToString() == p_strMailboxName)
                    {
                        row.Cells[4].Value = p_strStatus;
                    }
                    Application.DoEvents();
                }
                Application.DoEvents();
            }
            catch (Exception objEx)
            {
                m_objLogFile.Error("NsfToEml class -> updateMailsStatus() : " + objEx.Message);
                m_objLogFile.Error("NsfToEml class -> updateMailsStatus() : " + objEx.StackTrace);
            }
        }

        /// <summary>
        /// Reached from the count event. Writes into cell 3 of matching rows. It pumps messages
        /// only inside the loop, so an empty grid processes none.
        /// </summary>
        public void updateMailsStatus(string p_strStatus, string p_strMailboxName)
        {
            try
            {
                foreach (DataGridViewRow row in m_objStatusReport.grdvwCurrent.Rows)
                {
                    Application.DoEvents();
                    if (row.Cells[IMAPAccountDetails.COL_IMAP_USER].Value.ToString() == p_strMailboxName)
                    {
                        row.Cells[3].Value = p_strStatus;
                    }
                    Application.DoEvents();
                    Application.DoEvents();
                }
            }
            catch (Exception objEx)
            {
                m_objLogFile.Error("NsfToEml class -> updateMailsStatus() : " + objEx.Message);
                m_objLogFile.Error("NsfToEml class -> updateMailsStatus() : " + objEx.StackTrace);
            }
        }

        /// <summary>
        /// The folder name is dropped. Each count replaces the cell's value rather than adding to
        /// it: counts 5 and then 12 leave 12.
        /// </summary>
        private void uploadEMLToGAppsObj_GetCountEvent(string p_strSourceName, string p_strFolderName, string p_strCount)
        {
            updateMailsStatus(p_strCount, p_strSourceName);
        }
        private void uploadEMLToGAppsObj_GetErrorCountEvent(string p_strSourceName, string p_strCount)
        {
            updateErrorStatus(p_strCount, p_strSourceName);
        }

        internal void Migrate(string p_strGoogleUser, string p_strGooglePass, string p_strSourceName, StatusReportIMAP p_objStatusReport,string p_strDomainName)
        {
            // Stored before the events are hooked, so handlers fired during the upload find the
            // grid.
            m_objStatusReport = p_objStatusReport;

            // Static shared state, set before the uploader is built and before UploadEML runs.
            ObjectHolder.DomainName = p_strDomainName;
            UploadEMLToGApps uploadEMLToGAppsObj = new UploadEMLToGApps();
            // Handlers are attached before UploadEML so that events raised during the upload reach
            // the grid. They are never detached from this uploader.
            uploadEMLToGAppsObj.GetCountEvent += new UploadEMLToGApps.OnGetCount(uploadEMLToGAppsObj_GetCountEvent);
            uploadEMLToGAppsObj.GetErrorCountEvent += new
                UploadEMLToGApps.OnGetErrorCount(uploadEMLToGAppsObj_GetErrorCountEvent);

            AppsStorageEngine.UploadEML(p_strDomainName, p_strGoogleUser, p_strGooglePass, p_strSourceName, uploadEMLToGAppsObj);
        }
    }
}
