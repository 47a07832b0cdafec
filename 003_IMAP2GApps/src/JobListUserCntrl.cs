/*
 * Shows a tabbed view of migration job history taken from the user log table and lets the operator
 * re-run selected jobs. On load the log is fetched once and split by status into three grids:
 * finished with no errors, finished with errors, and still active. The two buttons walk the
 * checked rows of the failed or interrupted grid, decrypt the target domain from configuration,
 * check each user's Google credentials, add a starting row to a status report form and pass the
 * user to a migration object. Paired formatting, painting and editing handlers mask the password
 * columns.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PrinoVex;
using PrinoVex.Gadgets;
using QUARENOR.Migration.Cloud;
using log4net;
using System.Data;
using System.Text;
using System.Security.Cryptography;
using FarsiLibrary.Win;

namespace LotusToCloud
{
    public partial class JobListUserCntrl : UserControl
    {
        #region Variable Decleration
        /// <summary>
        /// Full user log loaded in the Load handler; the three fill methods each set a filter on
        /// its shared DefaultView.
        /// </summary>
        System.Data.DataTable m_dtUserLogList = new System.Data.DataTable();
        private log4net.ILog m_objLogFile = log4net.LogManager.GetLogger("");
        /// <summary>
        /// Created anew by each button click and also read by addInitialRow, so a button handler
        /// must assign it before addInitialRow is invoked.
        /// </summary>
        StatusReportIMAP m_objStatusReport;
        /// <summary>
        /// Target domain set by getDomainName; ValidateEachUser appends it to bare user names and
        /// both migration calls receive it.
        /// </summary>
        string m_strDomainName = "";
        #endregion

        public JobListUserCntrl()
        {
            InitializeComponent();
        }

        private void JobListUserCntrl_Load(object sender, EventArgs e)
        {
            try
            {
                m_dtUserLogList = AppsStorageEngine.GetUserLogList();

                // A null or empty log leaves all three grids empty.
                if (m_dtUserLogList != null && m_dtUserLogList.Rows.Count > 0)
                {
                    // These calls share one DefaultView: each sets RowFilter and copies the result
                    // with ToTable before the next call replaces the filter, so the view is left
                    // filtered to ACTIVE afterwards.
                    fillComplete();
                    fillUnMigrated();
                    fillResume();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Binds the filtered table directly, so the grid's columns come from the table's schema
        /// and the names below must match those returned by GetUserLogList; a missing name makes
        /// the indexer return null and the NullReferenceException is logged, leaving later headers
        /// unchanged.
        /// </summary>
        private void fillComplete()
        {

            try
            {
                DataView dv = m_dtUserLogList.DefaultView;
                // Keeps finished jobs whose error count is zero; fillUnMigrated takes finished
                // jobs with a count above zero.
                dv.RowFilter = "STATUS = 'DONE' AND ERRORCOUNT='0'";

                DataTable dt = dv.ToTable();

                CompletedDataGrid.DataSource = dt;

                CompletedDataGrid.Columns["USERID"].Visible = false;

                CompletedDataGrid.Columns["STATUS"].HeaderText = "Status";
                // FILENAME is labelled SourceType, the same label the designer gives this field in
                // the other two tabs.
                CompletedDataGrid.Columns["FILENAME"].HeaderText = "SourceType";
                CompletedDataGrid.Columns["EMAILCOUNT"].HeaderText = "Email#";
                CompletedDataGrid.Columns["CONTACTSCOUNT"].HeaderText = "Contact#";
                CompletedDataGrid.Columns["CALENDARCOUNT"].HeaderText = "Calendar#";
                CompletedDataGrid.Columns["ERRORCOUNT"].HeaderText = "Error#";
                CompletedDataGrid.Columns["USERNAME"].HeaderText = "UserName";
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("JobList -> fillComplete" + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Fills the unbound designer columns by index: 1 user name, 2 file name, 3 error count;
        /// the checkbox (0) and password (4) are left empty for the operator.
        /// </summary>
        private void fillUnMigrated()
        {
            try
            {
                DataView dv = m_dtUserLogList.DefaultView;
                dv.RowFilter = "STATUS = 'DONE' AND ERRORCOUNT>0";

                DataTable dt = dv.ToTable();

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The added row's index equals i only because the grid starts empty and, with
                    // AllowUserToAddRows false, has no new-row placeholder.
                    this.UnmigratedDGV.Rows.Add();
                    this.UnmigratedDGV.Rows[i].Cells[1].Value = dt.Rows[i]["USERNAME"];
                    this.UnmigratedDGV.Rows[i].Cells[2].Value = dt.Rows[i]["FILENAME"];
                    this.UnmigratedDGV.Rows[i].Cells[3].Value = dt.Rows[i]["ERRORCOUNT"];
                }

                UnmigratedDGV.Columns[0].Width = 20;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("JobList -> fillUnMigrated" + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Takes jobs still marked ACTIVE and fills cells 1, 2, the hidden UserID column 4 and the
        /// server name 6; password (3) and source password (5) are left for the operator to type.
        /// </summary>
        private void fillResume()
        {
            try
            {
                DataView dv = m_dtUserLogList.DefaultView;
                dv.RowFilter = "STATUS = 'ACTIVE'";

                DataTable dt = dv.ToTable();

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    this.resumeDataGrid.Rows.Add();
                    this.resumeDataGrid.Rows[i].Cells[1].Value = dt.Rows[i]["USERNAME"];
                    this.resumeDataGrid.Rows[i].Cells[2].Value = dt.Rows[i]["FILENAME"];
                    this.resumeDataGrid.Rows[i].Cells[4].Value = dt.Rows[i]["USERID"];
                    this.resumeDataGrid.Rows[i].Cells[6].Value = dt.Rows[i]["SERVERNAME"];
                }

                resumeDataGrid.Columns[0].Width = 20;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("JobList -> fillResume" + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// For each checked failed row: require a password, validate it against Google, add a
        /// status row, then migrate; the first missing password or failed validation closes the
        /// report and stops the whole run.
        /// </summary>
        private void btnMigrateFailed_Click(object sender, EventArgs e)
        {
            try
            {
                string strMailBoxPath = "";
                string strUserName = "";
                string strPassword = "";

                bool bIsUserSelected = false;

                // A fresh status form per click, shown before the loop so rows added by
                // addInitialRow appear as users are processed.
                m_objStatusReport = new StatusReportIMAP(ObjectHolder.obj_MainForm);
                m_objStatusReport.Show();

                // Must run before ValidateEachUser, which reads m_strDomainName.
                getDomainName();

                // Rows are handled in grid order; a checkbox cell never touched holds null and is
                // skipped, and only a boolean true counts as checked.
                for (int i = 0; i < UnmigratedDGV.Rows.Count; i++)
                {

                    if (this.UnmigratedDGV.Rows[i].Cells[0] != null && this.UnmigratedDGV.Rows[i].Cells[0].Value != null && (bool)this.UnmigratedDGV.Rows[i].Cells[0].Value == true)
                    {

                        // Reads the raw cell value, not the asterisks produced by
                        // UnmigratedDGV_CellFormatting.
                        if (this.UnmigratedDGV.Rows[i].Cells[4].Value != null)
                        {
                            strPassword = this.UnmigratedDGV.Rows[i].Cells[4].Value.ToString();
                        }

                        if (this.UnmigratedDGV.Rows[i].Cells[1].Value != null)
                        {
                            strUserName = this.UnmigratedDGV.Rows[i].Cells[1].Value.ToString();
                        }

                        if (this.UnmigratedDGV.Rows[i].Cells[2].Value != null)
                        {
                            strMailBoxPath = this.UnmigratedDGV.Rows[i].Cells[2].Value.ToString();
                        }

                        // Users earlier in the loop have already been migrated when this stops the
                        // run.
                        if (strPassword == "" || strPassword == null)
                        {
                            m_objStatusReport.Close();
                            Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Enter the Password for User " + strUserName, Choice.OK, IconType.ERROR);
                            return;
                        }

                        // Set only once a checked row has a password, so a run that finds no
                        // checked rows ends with the selection alert below.
                        bIsUserSelected = true;

                        bool bIsValidUser = ValidateEachUser(strUserName, strPassword);

                        if (bIsValidUser == false)
                        {
                            m_objStatusReport.Close();
                            Util.ShowAlert(MessageClass.ProductName, MessageClass.CompanyName, "Invalid Credential for User " + strUserName, Choice.OK, IconType.ERROR);
                            return;
                        }

                        //add User in result set
                        m_objStatusReport.Invoke(new AddInitialRowDelegate(this.addInitialRow), strMailBoxPath, strUserName);

                        // The status form and decrypted domain are passed along with the row's
                        // user name, password and file name.
                        UnMigratedMails objUnMigratedMails = new UnMigratedMails();
                        objUnMigratedMails.Migrate(strUserName, strPassword, strMailBoxPath, m_objStatusReport, m_strDomainName);
                       

                    }
                }

                // Nothing checked: the empty report form is closed and an error alert is shown.
                if (bIsUserSelected == false)
                {
                    m_objStatusReport.Close();
                    Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Please Select a User to Proceed", Choice.OK, IconType.ERROR);
                }
                else
                {
                    // The report's OK button is enabled only after every checked row has been
                    // processed.
                    m_objStatusReport.btnOk.Enabled = true;

                    Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Migration to Google Apps Done!!", Choice.OK, IconType.INFORMATION);
                }

           
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("JobList -> btn_Unmigrate_Click" + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Reads the "Releam" app setting and decrypts it with hashing on; a missing setting makes
        /// ToString throw, which the calling click handler catches and logs, and a failed decrypt
        /// leaves the field null.
        /// </summary>
        private string getDomainName()
        {
            string cipherString = System.Configuration.ConfigurationManager.AppSettings["Releam"].ToString();
            m_strDomainName = Decrypt(cipherString, true);

            return m_strDomainName;
          
        }

        /// <summary>
        /// Base64-decodes the input and decrypts it with Triple DES in ECB mode with PKCS7 padding,
        /// using DomainNameValidationForm.key. With useHashing the 16-byte MD5 digest of the UTF-8
        /// key is the cipher key; without it the raw key bytes must be a valid Triple DES key
        /// length or setting Key throws. Any exception is logged and null returned.
        /// </summary>
        public string Decrypt(string cipherString, bool useHashing)
        {
            try
            {
            byte[] keyArray;
            byte[] toDecryptArray = Convert.FromBase64String(cipherString);

            string key = DomainNameValidationForm.key;

            if (useHashing)
            {
                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                // MD5 always yields 16 bytes, a length Triple DES accepts as a key.
                keyArray = hashmd5.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));
                hashmd5.Clear();
            }
            else
                keyArray = UTF8Encoding.UTF8.GetBytes(key);

            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            tdes.Key = keyArray;
            tdes.Mode = CipherMode.ECB;
            tdes.Padding = PaddingMode.PKCS7;

            ICryptoTransform cTransform = tdes.CreateDecryptor();
            // Decrypts the whole buffer in one call and strips the padding; a length that is not a
            // multiple of the 8-byte block, or bad padding, throws into the catch.
            byte[] resultArray = cTransform.TransformFinalBlock(toDecryptArray, 0, toDecryptArray.Length);
            tdes.Clear();
            // Decrypted bytes are read back as UTF-8 text.
            return UTF8Encoding.UTF8.GetString(resultArray);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("BulkMigrationCntrl class -> Decrypt() : " + ex.Message);
                m_objLogFile.Error("BulkMigrationCntrl class -> Decrypt() : " + ex.StackTrace);

                return null;
            }
        }


        /// <summary>
        /// Returns true only if a login token is obtained and a contacts query made with that token
        /// succeeds; any exception along the way yields false.
        /// </summary>
        private bool ValidateEachUser(string p_strUserName, string p_strPassword)
        {
            string strUserEmail;
            try
            {
                // If m_strDomainName is null, the Trim below throws and the method returns false.
                if (!p_strUserName.Contains("@"))
                {
                    strUserEmail = (p_strUserName.Trim() + "@" + m_strDomainName.Trim()).Trim();
                }
                else
                {
                    strUserEmail = p_strUserName;
                }

                Google.GData.Contacts.ContactsService originalService = new Google.GData.Contacts.ContactsService("");
                originalService.setUserCredentials(strUserEmail, p_strPassword.Trim());

                // Wrong credentials make this request throw, which lands in the catch and gives
                // false.
                string authToken = originalService.QueryAuthenticationToken();


                Google.GData.Contacts.ContactsService authenticatedService = new Google.GData.Contacts.ContactsService("");
                authenticatedService.SetAuthenticationToken(authToken);
                // The query only proves the token is accepted; its result is discarded.
                authenticatedService.Query(new Google.GData.Contacts.ContactsQuery(Google.GData.Contacts.ContactsQuery.CreateContactsUri("default")));

                return true;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("BulkMigrationCntrl class -> ValidateEachUser() : " + ex.Message);
                m_objLogFile.Error("BulkMigrationCntrl class -> ValidateEachUser() : " + ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Matches addInitialRow's signature so it can be passed to Invoke on the status form.
        /// </summary>
        public delegate void AddInitialRowDelegate(string p_strMailBoxPath, string p_strUserName);
        /// <summary>
        /// Looks up this user and mailbox in the log and adds one row to the status grid holding
        /// the stored counts, each defaulting to "0". A DBNull count turns into an empty string
        /// through ToString and so becomes "0" too.
        /// </summary>
        private void addInitialRow(string p_strMailBoxPath, string p_strUserName)
        {
            string strEmailCount = "0";
            string strContactCount = "0";
            string strCalendarCount = "0";
            string strErrCount = "0";

            try
            {
                // Pumps pending messages so the newly shown status form can repaint during the
                // long button loop.
                Application.DoEvents();
                Application.DoEvents();

                // Only the first matching row is read.
                DataTable dtUserTable = AppsStorageEngine.GetUserLogList(p_strUserName, p_strMailBoxPath);

                if (dtUserTable != null && dtUserTable.Rows.Count > 0)
                {
                    if (string.IsNullOrEmpty(dtUserTable.Rows[0]["EMAILCOUNT"].ToString()))
                    {
                        strEmailCount = "0";
                    }
                    else
                    {
                        strEmailCount = dtUserTable.Rows[0]["EMAILCOUNT"].ToString();
                    }
                    if (string.IsNullOrEmpty(dtUserTable.Rows[0]["CONTACTSCOUNT"].ToString()))
                    {
                        strContactCount = "0";
                    }
                    else
                    {
                        strContactCount = dtUserTable.Rows[0]["CONTACTSCOUNT"].ToString();
                    }
                    if (string.IsNullOrEmpty(dtUserTable.Rows[0]["CALENDARCOUNT"].ToString()))
                    {
                        strCalendarCount = "0";
                    }
                    else
                    {
                        strCalendarCount = dtUserTable.Rows[0]["CALENDARCOUNT"].ToString();
                    }
                    if (string.IsNullOrEmpty(dtUserTable.Rows[0]["ERRORCOUNT"].ToString()))
                    {
                        strErrCount = "0";
                    }
                    else
                    {
                        strErrCount = dtUserTable.Rows[0]["ERRORCOUNT"].ToString();
                    }

                }
              

                Application.DoEvents();

                // Seven values: user, mailbox path, the three stored counts, then two zeros, so
                // the status grid needs at least seven columns in this order.
                m_objStatusReport.grdvwCurrent.Rows.Add(p_strUserName, p_strMailBoxPath, strEmailCount, strContactCount, strCalendarCount,0,0);

                Application.DoEvents();
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("FilterUsrCntrl class -> addInitialRow() : " + ex.Message);
                m_objLogFile.Error("FilterUsrCntrl class -> addInitialRow() : " + ex.StackTrace);
            }
        }

      
        /// <summary>
        /// Same flow as btnMigrateFailed_Click over resumeDataGrid, reading password from cell 3,
        /// user 1, path 2, hidden user ID 4, source password 5 and server name 6, and passing all
        /// of them to Resume.
        /// </summary>
        private void ResumeMigrateBtn_Click(object sender, EventArgs e)
        {
            try
            {
                string strMailBoxPath = "";
                string strUserName = "";
                string strPassword = "";
                string strUserID = "";
                string strSourcePassword = "";
                string strServerName = "";

                bool bIsUserSelected = false;

                m_objStatusReport = new StatusReportIMAP(ObjectHolder.obj_MainForm);
                Application.DoEvents();               
                m_objStatusReport.Show();

                getDomainName();

                for (int i = 0; i < resumeDataGrid.Rows.Count; i++)
                {
                    // As in the failed tab, only a checkbox value of true selects a row.
                    if (resumeDataGrid.Rows[i].Cells[0] != null && resumeDataGrid.Rows[i].Cells[0].Value != null && (bool)resumeDataGrid.Rows[i].Cells[0].Value == true)
                    {
                        if (resumeDataGrid.Rows[i].Cells[3].Value != null)
                        {
                            strPassword = resumeDataGrid.Rows[i].Cells[3].Value.ToString();
                        }

                        if (resumeDataGrid.Rows[i].Cells[1].Value != null)
                        {
                            strUserName = resumeDataGrid.Rows[i].Cells[1].Value.ToString();
                        }

                        if (resumeDataGrid.Rows[i].Cells[2].Value != null)
                        {
                            strMailBoxPath = resumeDataGrid.Rows[i].Cells[2].Value.ToString();
                        }

                        if (resumeDataGrid.Rows[i].Cells[4].Value != null)
                        {
                            strUserID = resumeDataGrid.Rows[i].Cells[4].Value.ToString();
                        }

                        // The source password may stay empty; only the password in cell 3 is
                        // required.
                        if (resumeDataGrid.Rows[i].Cells[5].Value != null)
                        {
                            strSourcePassword = resumeDataGrid.Rows[i].Cells[5].Value.ToString();
                        }

                        if (resumeDataGrid.Rows[i].Cells[6].Value != null)
                        {
                            strServerName = resumeDataGrid.Rows[i].Cells[6].Value.ToString();
                        }


                        if (strPassword == "" || strPassword == null)
                        {
                            m_objStatusReport.Close();
                            Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Enter the Password for User " + strUserName, Choice.OK, IconType.ERROR);
                            return;
                        }
                        else
                        {
                            bIsUserSelected = true;

                            bool bIsValidUser = ValidateEachUser(strUserName, strPassword);

                            if (bIsValidUser == false)
                            {
                                m_objStatusReport.Close();
                                Util.ShowAlert(MessageClass.ProductName, MessageClass.CompanyName, "Invalid Credential for User " + strUserName, Choice.OK, IconType.ERROR);
                                return;
                            }
                            else
                            {
                                Application.DoEvents();

                                //add User in result set
                                m_objStatusReport.Invoke(new AddInitialRowDelegate(this.addInitialRow), strMailBoxPath, strUserName);
                                Application.DoEvents();

                                // Resume receives the row's user ID, source password and server
                                // name in addition to what the failed-mail path passes.
                                Resume objResume = new Resume();
                               objResume.Migrate(strUserName, strPassword, strMailBoxPath, strSourcePassword, strUserID, strServerName, m_objStatusReport, m_strDomainName);
                            }
                        }
                    }

                }

                if (bIsUserSelected == false)
                {
                    m_objStatusReport.Close();
                    Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Please Select a User to Proceed", Choice.OK, IconType.ERROR);
                }
                else
                {
                    m_objStatusReport.btnOk.Enabled = true;

                    Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Migration to Google Apps Done!!", Choice.OK, IconType.INFORMATION);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("JobList -> btn_Unmigrate_Click" + ex.Message + ex.StackTrace);
            }
        }

        private void resumeDataGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// For the password column (3) the raw value is copied to the row's Tag and the displayed
        /// value becomes asterisks of the same length, e.g. "abc1" shows as "****"; the cell's
        /// stored Value stays unchanged for ResumeMigrateBtn_Click to read.
        /// </summary>
        private void resumeDataGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 3)
                {
                    if (e.Value != null)
                    {
                        resumeDataGrid.Rows[e.RowIndex].Tag = e.Value;
                        e.Value = new string('*', e.Value.ToString().Length);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("BulkMigrationCntrl class -> NSfGridView_CellFormatting() : " + ex.Message);
                m_objLogFile.Error("BulkMigrationCntrl class -> NSfGridView_CellFormatting() : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Draws the password column itself: background and borders are painted, then a string of
        /// asterisks as long as the raw value. Header cells (RowIndex -1) are excluded.
        /// </summary>
        private void resumeDataGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 3 && e.RowIndex >= 0)
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
                    Graphics g = e.Graphics;
                    //get the cell value
                    String strPassword;
                    try
                    {
                        // A value that is not a string throws here; the handler logs it and
                        // returns before setting Handled.
                        strPassword = (string)e.Value;
                    }
                    catch (Exception ex)
                    {
                        m_objLogFile.Error("BulkMigrationUsrCntrl class : NSfGridView_CellPainting() : Inner : " + ex.Message);
                        m_objLogFile.Error("BulkMigrationUsrCntrl class : NSfGridView_CellPainting() : Inner : " + ex.StackTrace);
                        return;
                    }

                    //replace the letters with dots
                    string strMaskedPassword = "";

                    for (int i = 0; i < strPassword.Length; i++)
                    {
                        strMaskedPassword += "*";
                    }

                    //Draw the text
                    g.DrawString(strMaskedPassword, this.Font, new SolidBrush(Color.Black), e.CellBounds);
                    // Setting Handled keeps the grid from drawing the real text over the mask.
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("BulkMigrationUsrCntrl class : NSfGridView_CellPainting() : " + ex.Message);
                m_objLogFile.Error("BulkMigrationUsrCntrl class : NSfGridView_CellPainting() : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// While the password column is edited its TextBox shows the system password character; the
        /// grid can reuse one editing TextBox for several text columns, so the flag is cleared for
        /// the others.
        /// </summary>
        private void resumeDataGrid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            Int32 colIndex = resumeDataGrid.CurrentCell.ColumnIndex;

            TextBox tBox = e.Control as TextBox;

            if (tBox == null)
                return;

            if (colIndex == 3)
            {
                tBox.UseSystemPasswordChar = true;
            }
            else
            {
                tBox.UseSystemPasswordChar = false;
            }
        }

        /// <summary>
        /// Same masking as resumeDataGrid_CellFormatting, for this grid's password column 4.
        /// </summary>
        private void UnmigratedDGV_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 4)
                {
                    if (e.Value != null)
                    {
                        UnmigratedDGV.Rows[e.RowIndex].Tag = e.Value;
                        e.Value = new string('*', e.Value.ToString().Length);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("BulkMigrationCntrl class -> NSfGridView_CellFormatting() : " + ex.Message);
                m_objLogFile.Error("BulkMigrationCntrl class -> NSfGridView_CellFormatting() : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Same custom painting as resumeDataGrid_CellPainting, applied to column 4.
        /// </summary>
        private void UnmigratedDGV_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {

            try
            {
                if (e.ColumnIndex == 4 && e.RowIndex >= 0)
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
                    Graphics g = e.Graphics;
                    //get the cell value
                    String strPassword;
                    try
                    {
                        strPassword = (string)e.Value;
                    }
                    catch (Exception ex)
                    {
                        m_objLogFile.Error("BulkMigrationUsrCntrl class : NSfGridView_CellPainting() : Inner : " + ex.Message);
                        m_objLogFile.Error("BulkMigrationUsrCntrl class : NSfGridView_CellPainting() : Inner : " + ex.StackTrace);
                        return;
                    }

                    //replace the letters with dots
                    string strMaskedPassword = "";

                    for (int i = 0; i < strPassword.Length; i++)
                    {
                        strMaskedPassword += "*";
                    }

                    //Draw the text
                    g.DrawString(strMaskedPassword, this.Font, new SolidBrush(Color.Black), e.CellBounds);
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("BulkMigrationUsrCntrl class : NSfGridView_CellPainting() : " + ex.Message);
                m_objLogFile.Error("BulkMigrationUsrCntrl class : NSfGridView_CellPainting() : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Same password-character switching as resumeDataGrid_EditingControlShowing, keyed on
        /// column 4.
        /// </summary>
        private void UnmigratedDGV_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            Int32 colIndex = UnmigratedDGV.CurrentCell.ColumnIndex;

            TextBox tBox = e.Control as TextBox;

            if (tBox == null)
                return;

            if (colIndex == 4)
            {
                tBox.UseSystemPasswordChar = true;
            }
            else
            {
                tBox.UseSystemPasswordChar = false;
            }
        }
    }
}
