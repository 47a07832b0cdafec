/*
 * Writes per-mailbox migration progress into the status report grid, with one status column per
 * kind of item: column 2 for mails, 3 for contacts, 4 for calendar and 5 for errors. Each update
 * method scans every row of m_objStatusReport.grdvwCurrent, compares column 1 with the mailbox
 * name, and overwrites the target cell in each matching row, so duplicate mailbox rows all get the
 * same text. The Application.DoEvents calls around the scan pump the window message queue so the
 * grid can repaint while work runs on the UI thread. Failures are logged through m_objLogFile and
 * not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;
using QUARENOR.Migration.Cloud;
using PrinoVex.Gadgets;

using log4net;
using log4net.Core;

namespace LotusToCloud
{
    partial class NsfToEml
    {
        /// <summary>
        /// The first three delegates share the (status, mailbox) parameter shape of the update
        /// methods below, so those methods can be wrapped in them, for example to marshal a call
        /// onto the grid's thread with Control.Invoke.
        /// </summary>
        public delegate void UpdateCalenderDelegate(string strStatus, string strMailboxName);
        public delegate void UpdateContactDelegate(string strStatus, string strMailboxName);
        public delegate void UpdateErrorDelegate(string strStatus, string strMailboxName);
        public delegate void RemoveRowDelegate(string strMailboxName, string strSourceNsfPath);

        /// <summary>
        /// This method updates the calendar status in the status grid
        /// </summary>
        /// <param name="p_strStatus"></param>
        /// <param name="p_strMailboxName"></param>
        public static void updateCalenderStatus(string p_strStatus, string p_strMailboxName)
        {
            try
            {
                // DoEvents also lets other queued event handlers run at this point, before the
                // scan starts.
                Application.DoEvents();
                foreach (DataGridViewRow row in m_objStatusReport.grdvwCurrent.Rows)
                {
                    // Column 1 holds the mailbox name. A row with a null cell makes ToString
                    // throw, which ends the scan early and lands in the catch, leaving later rows
                    // unchanged. Example: with rows "a", null, "b" and the name "b", row "b" is
                    // never reached.
                    if (row.Cells[1].Value.ToString() == p_strMailboxName)
                    {
                        // Column 4 is the calendar status.
                        row.Cells[4].Value = p_strStatus;
                    }
                }
                Application.DoEvents();
            }
            catch (Exception err)
            {
                // The message and the stack trace are logged as two entries. The exception is
                // swallowed, so callers get no sign that the grid was not updated.
                NsfToEml.m_objLogFile.Error("NsfToEml class -> updateCalenderStatus() : " + err.Message);
                NsfToEml.m_objLogFile.Error("NsfToEml class -> updateCalenderStatus() :  On " + err.StackTrace);
            }
        }

        #region Update_MailStatus
        /// <summary>
        /// Update the Message Status.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void updateMailsStatus(string p_strStatus, string p_strMailboxName)
        {
            try
            {
                foreach (System.Windows.Forms.DataGridViewRow row in m_objStatusReport.grdvwCurrent.Rows)
                {
                    // DoEvents runs once before and twice after each row, so a grid of 100 rows
                    // pumps messages 300 times per call.
                    System.Windows.Forms.Application.DoEvents();
                    if (row.Cells[1].Value.ToString() == p_strMailboxName)
                    {
                        // Column 2 is the mail status.
                        row.Cells[2].Value = p_strStatus;
                    }
                    System.Windows.Forms.Application.DoEvents();
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            catch (System.Exception ex)
            {
                m_objLogFile.Error("NsfToEml class -> updateMailsStatus() : " + ex.Message);
                m_objLogFile.Error("NsfToEml class -> updateMailsStatus() : " + ex.StackTrace);
            }
        }
        #endregion

        #region Update_Error_Status
        /// <summary>
        /// Updats the error Status.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void updateErrorStatus(string p_strStatus, string p_strMailboxName)
        {
            try
            {
                System.Windows.Forms.Application.DoEvents();
                foreach (System.Windows.Forms.DataGridViewRow row in m_objStatusReport.grdvwCurrent.Rows)
                {
                    System.Windows.Forms.Application.DoEvents();
                    if (row.Cells[1].Value.ToString() == p_strMailboxName)
                    {
                        // Column 5 carries the error text for the mailbox.
                        row.Cells[5].Value = p_strStatus;
                    }
                    System.Windows.Forms.Application.DoEvents();
                }
                System.Windows.Forms.Application.DoEvents();
            }
            catch (System.Exception ex)
            {
                m_objLogFile.Error("NsfToEml class -> updateMailsStatus() : " + ex.Message);
                m_objLogFile.Error("NsfToEml class -> updateMailsStatus() : " + ex.StackTrace);
            }
        }
        #endregion

        #region Update_Contact_Status
        /// <summary>
        /// Update the Contact Status
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void updateContactsStatus(string p_strStatus, string p_strMailboxName)
        {
            try
            {
                System.Windows.Forms.Application.DoEvents();
                foreach (System.Windows.Forms.DataGridViewRow row in m_objStatusReport.grdvwCurrent.Rows)
                {
                    if (row.Cells[1].Value.ToString() == p_strMailboxName)
                    {
                        // Column 3 is the contact status. Unlike the mail and error versions, this
                        // loop does not pump messages per row.
                        row.Cells[3].Value = p_strStatus;
                    }
                }
                System.Windows.Forms.Application.DoEvents();
            }
            catch (System.Exception ex)
            {
                m_objLogFile.Error("NsfToEml class -> updateContactsStatus() : " + ex.Message);
                m_objLogFile.Error("NsfToEml class -> updateContactsStatus() :  On " + ex.StackTrace);
            }
        }
        #endregion
    }
}
