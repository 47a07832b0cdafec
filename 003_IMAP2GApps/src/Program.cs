/*
 * Starts the Windows Forms application by running MainForm on the main thread. Visual styles and
 * text rendering are set first because they must precede the creation of any window.
 * Application.Run blocks until the form closes, and any exception escaping it is logged through
 * BulkMigrationUsrCntrl's logger before the process exits.
 */
using System;
using System.Windows.Forms;

namespace LotusToCloud
{
    static class Program
    {
        public static string googleAppsDnName = "";
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                Application.Run(new MainForm());
            }
            catch (Exception ex)
            {
                BulkMigrationUsrCntrl.m_objLogFile.Error("BulkMigrationUsrCntrl class -> CheckInavlidCharactersIndomainName() : " + ex.Message);
                BulkMigrationUsrCntrl.m_objLogFile.Error("BulkMigrationUsrCntrl class -> CheckInavlidCharactersIndomainName() : " + ex.StackTrace);
            }
        }
    }
}
