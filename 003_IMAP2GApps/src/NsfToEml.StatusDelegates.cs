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
                Application.DoEvents();
                foreach (DataGridViewRow row in m_objStatusReport.grdvwCurrent.Rows)
                {
                    if (row.Cells[1].Value.ToString() == p_strMailboxName)
                    {
                        row.Cells[4].Value = p_strStatus;
                    }
                }
                Application.DoEvents();
            }
            catch (Exception err)
            {
                NsfToEml.m_objLogFile.Error("NsfToEml class -> updateCalenderStatus() : " + err.Message);
                NsfToEml.m_objLogFile.Error("NsfToEml class -> updateCalenderStatus() :  On " + err.StackTrace);
            }
        }
    }
}
