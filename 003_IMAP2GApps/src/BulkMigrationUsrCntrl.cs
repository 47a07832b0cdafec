/*
 * Backs the bulk step of a mailbox-migration wizard: the user gathers .nsf or .pst files in a
 * grid, enters a mailbox name and password for each, and validates a domain. On Next, each row's
 * account is checked by signing in to the GData contacts service. Chosen files are tracked in two
 * static dictionaries keyed by full path. Rows that pass or fail go into m_objSelNsfDataTable or
 * m_objInavalidDataTable. A successful Next writes Migration.xml for the passing rows, serializes
 * the tables and domain to MaintainBulkData.lnf, and swaps a FilterUsrCntrl into the main form;
 * the third constructor reads that file back to rebuild the grid. Validated domains are appended
 * to a CachedDOMAIN file, which feeds the domain box's autocomplete on load.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Redemption;

using PrinoVex.Gadgets;
using System.Runtime.Serialization.Formatters.Binary;
 
namespace LotusToCloud
{
    public partial class BulkMigrationUsrCntrl :UserControl 
    {
        #region Private Variable
        /// <summary>
        /// Main form whose pnlMainBody this control swaps for the next or previous wizard page, and
        /// whose Close ends the program on Cancel.
        /// </summary>
        private MainForm m_objMainForm = null;
        
        /// <summary>
        /// m_iInvalidRowCount is reset and then counted up by ValidateEachUser, once for each row
        /// whose sign-in throws; Next offers re-entry when it is above zero. m_iDemoPstCnt is only
        /// written, by Remove in demo mode.
        /// </summary>
        private int m_iInvalidRowCount = 0, m_iDemoPstCnt = 0;
        private bool m_bIsDemoVersion = false, m_bIsSpecialChar = false, m_bIsDuplicate = false;
        /// <summary>
        /// m_bIsFirstTime decides whether Next keeps the passing table before validating: false
        /// clears it, true keeps earlier passes and appends. m_bIsPasswordEmpty is set by
        /// checkMailBoxNames and read by Next, and m_bIsPasswordSet is set by the select-all check
        /// box.
        /// </summary>
        private bool m_bHasInvalidChar = false, m_bIsPasswordSet = false, m_bIsPasswordEmpty = false,m_bIsFirstTime = true;
       
        public delegate void UpdateDataGridControlDel(DataTable NSFTable);
        /// <summary>
        /// Option string handed in by the caller and compared against "NsfToGoogleApps" and
        /// "OutlookToGoogleApps"; it picks the help file and the manifest Type, and is passed on to
        /// the next and previous steps.
        /// </summary>
        private string m_strOptionSelected = null;
        public static string m_FileName; 
        /// <summary>
        /// Both tables hold three string columns in a fixed order: file path, mailbox name,
        /// password. Every reader here addresses them by index 0 to 2, so the column order must not
        /// change.
        /// </summary>
        public DataTable m_objSelNsfDataTable,m_objInavalidDataTable;
        public static string m_UserEmail;
        private	int m_iCheckCount = 0;
        
       

        /// <summary>
        /// Writer for Migration.xml; createMigrationXmlFile creates it and closes it within one
        /// call.
        /// </summary>
        XmlTextWriter m_objManifestWriter;

        public delegate void AddInitialRowDelegate(string AddInitialRow); 
 
        /// <summary>
        /// Static, so the chosen files outlive this control and are shared by every instance,
        /// including one rebuilt by the restore constructor. Keys are full paths and values are
        /// file names without extension. ListDictionary.Add throws on a duplicate key, which is why
        /// each adder tests Contains or the grid first.
        /// </summary>
        public static ListDictionary selectedNSF = new ListDictionary();
        public static ListDictionary selectedPST = new ListDictionary();

        private ArrayList m_arrAllPassword = new ArrayList();
        private string m_strPassword = null;
        private bool m_bIsValidDomain;
        private bool m_bIsPreviousSelected;

        /// <summary>
        /// Domain read back from MaintainBulkData.lnf; Next treats a domain box still equal to it
        /// as already valid.
        /// </summary>
        private string m_strPreviousDomain = null;
        private bool m_bIsPreviousButtonNotSelected = true;
        

        TextBox[] m_arrTxtPassword = new TextBox[1000];

        /// <summary>
        /// Autocomplete source for the domain box, filled from CachedDOMAIN on load and grown by
        /// each domain that passes validation.
        /// </summary>
        private AutoCompleteStringCollection m_objNamesCollection = null;
        #endregion

        #region Public Variable
        /// <summary>
        /// Filled from the SpeedLog app setting when the control loads.
        /// </summary>
        public static string m_SpeedLog;
        public ExportFilterOptions ExportFilter;
        /// <summary>
        /// Static logger shared by every instance and by the static methods; each catch in this
        /// class writes the message and then the stack trace.
        /// </summary>
        public static log4net.ILog m_objLogFile = log4net.LogManager.GetLogger("BulkMigrationCntrl");
        
        #endregion

        #region Designer Controls
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tablelayout_main;
        private System.Windows.Forms.Panel pnlBulkMigrationHeading;
        private System.Windows.Forms.Label lblBulkMigrationHeader;
        private System.Windows.Forms.Panel pnlSelectNsfFiles;
        public System.Windows.Forms.FolderBrowserDialog selectDestinationFolder;
        private System.ComponentModel.BackgroundWorker loadNSFThread;
        private System.Windows.Forms.FolderBrowserDialog NSFFolderBrowserDialog;
        public System.Windows.Forms.ImageList imageList;
        public System.Windows.Forms.Panel pnlAction;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btn_Next;
        private System.Windows.Forms.TableLayoutPanel tableLayout_Center;
        private System.Windows.Forms.Panel panel_Select;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel_DomainName;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox txtDomainName;
        private System.Windows.Forms.Label lbl_DomainName;
        private System.Windows.Forms.Panel panel_SelectAll;
        private System.Windows.Forms.CheckBox chk_selectall;
        public System.Windows.Forms.TableLayoutPanel tableLayout_NsfGrid;
        private System.Windows.Forms.Button btn_ValidateDomain;
        private System.Windows.Forms.Label lbl_DomainValidate;
        private System.Windows.Forms.PictureBox pic_domainValidated;
        private System.Windows.Forms.PictureBox pic_domainValidatin;
        private System.Windows.Forms.Label lbl_ValidUserCount;
        private System.Windows.Forms.Panel pnlInnerRight;
        private System.Windows.Forms.Button AddNsf_btn;
        public System.Windows.Forms.Button AddFolder_btn;
        private System.Windows.Forms.Button Remove_btn;
        public System.Windows.Forms.DataGridView NSfGridView;
        private System.Windows.Forms.PictureBox pic_connecting;
        private System.Windows.Forms.Label lblConnectionStatus;
        private System.Windows.Forms.Label lbl_changedomain_Name;
        private System.Windows.Forms.Label lbl_googleInfo;
        private System.Windows.Forms.OpenFileDialog openNsfFileDialog;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNsfName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMailboxName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colpassword;
        private System.Windows.Forms.DataGridViewTextBoxColumn colvalidityTest;
        private System.Windows.Forms.DataGridViewImageColumn colConnectionStatus;
        #endregion

        #region Contructor
        /// <summary>
        /// Runs only InitializeComponent, so the tables, option and main form stay null and nothing
        /// is set up for the wizard's own handlers.
        /// </summary>
        public BulkMigrationUsrCntrl()
        {
            InitializeComponent();
        }//EOM

       
        public BulkMigrationUsrCntrl(MainForm p_objMainForm, bool p_bIsDemo,string p_strOptionSelected)
        {
            InitializeComponent();
           
            // User painting with double buffering cuts flicker while the grid repaints;
            // UpdateStyles applies the new styles at once.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.UpdateStyles();

            // Only the .nsf option replaces the designer's heading text; other options keep it.
            if (p_strOptionSelected == "NsfToGoogleApps")
            {
                lblBulkMigrationHeader.Text = "Step 2: Bulk Conversion for Lotus Notes to Google Apps.";
            
            }

            this.m_objMainForm = p_objMainForm;
            this.m_bIsDemoVersion = p_bIsDemo;
            // Loads the log4net settings from the application configuration before this control
            // logs anything.
            log4net.Config.XmlConfigurator.Configure();
            Remove_btn.Enabled = false;
            m_strOptionSelected = p_strOptionSelected;
            m_objSelNsfDataTable = new DataTable();
            // Column 4 is the status image column; it stays hidden until Next finds rows whose
            // sign-in failed.
            NSfGridView.Columns[4].Visible = false;

            lbl_DomainValidate.Visible = false;
            pic_domainValidatin.Visible = false;
            pic_domainValidated.Visible = false;
            lbl_ValidUserCount.Visible = false;

            // AddNsf, AddFolder and the restore code add grid rows positionally, and Next copies
            // them into these columns in the same order.
            m_objSelNsfDataTable.Columns.Add("NSF Name", typeof(string));
            m_objSelNsfDataTable.Columns.Add("Mailbox Name", typeof(string));
            m_objSelNsfDataTable.Columns.Add("Password", typeof(string));

           m_objInavalidDataTable = new DataTable();

           m_objInavalidDataTable.Columns.Add("NSF Name", typeof(string));
           m_objInavalidDataTable.Columns.Add("Mailbox Name", typeof(string));
           m_objInavalidDataTable.Columns.Add("Password", typeof(string));
           
             // Masks the password column on display; this constructor path relies on formatting,
             // while the restore constructor relies on painting.
             NSfGridView.CellFormatting
           += new DataGridViewCellFormattingEventHandler
           (NSfGridView_CellFormatting);

           // The "Releam" app setting holds the domain in encrypted Base64 form. An empty value
           // only raises an alert. A non-empty value is decrypted with hashing on and shown in the
           // domain box. Decrypt gives null on failure, and assigning null to TextBox.Text leaves
           // the box empty.
           if (System.Configuration.ConfigurationManager.AppSettings["Releam"] == "")
           {
               Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Missing Google Apps domain name. Plese reinstall the application.",
                     Choice.OK, IconType.ERROR);
           }
           else
           {
               if (System.Configuration.ConfigurationManager.AppSettings["Releam"] != "")
               {
                   string strEncryptedDomain = System.Configuration.ConfigurationManager.AppSettings["Releam"].ToString();
                   string strDomainName =  BulkMigrationUsrCntrl.Decrypt(strEncryptedDomain, true);
                   txtDomainName.Text = strDomainName;
               }
           }
         
        }//EOM

      

        /// <summary>
        /// Reverses a Base64, triple-DES encryption. The text is Base64-decoded and the key is
        /// DomainNameValidationForm.key as UTF-8. With useHashing the key is reduced to its 16-byte
        /// MD5 digest, a length triple DES accepts; otherwise the raw bytes are used and must
        /// themselves be 16 or 24 bytes. The data is decrypted in ECB mode with PKCS7 padding and
        /// read back as UTF-8. Any failure, such as bad Base64, a wrong key length or a padding
        /// mismatch, is logged and returns null.
        /// </summary>
        public static string Decrypt(string cipherString, bool useHashing)
        {
            try
            {
               byte[] keyArray;
                byte[] toDecryptArray = Convert.FromBase64String(cipherString);

                string key = DomainNameValidationForm.key;

                if (useHashing)
                {
                    MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                    keyArray = hashmd5.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));

                    // Clear releases the resources held by the hash provider once the key bytes
                    // are taken.
                    hashmd5.Clear();
                }
                else
                    keyArray = UTF8Encoding.UTF8.GetBytes(key);

                TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
                tdes.Key = keyArray;
                tdes.Mode = CipherMode.ECB;
                tdes.Padding = PaddingMode.PKCS7;

                ICryptoTransform cTransform = tdes.CreateDecryptor();
                // TransformFinalBlock decrypts the whole buffer in one call and strips the
                // padding; a padding mismatch throws here and lands in the catch.
                byte[] resultArray = cTransform.TransformFinalBlock(toDecryptArray, 0,
                        toDecryptArray.Length);
                tdes.Clear();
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
        /// Reads CachedDOMAIN from the startup folder one line at a time and adds each line not
        /// already in the collection, so repeated lines in the file collapse to one entry. A
        /// missing file leaves the collection as it was, and read errors are only logged.
        /// </summary>
        void getCachedDomains(AutoCompleteStringCollection p_objNamesCollection)
        {
            try
            {
                if (File.Exists(Application.StartupPath + "\\CachedDOMAIN"))
                {
                    // The true argument lets the reader pick the encoding from a byte-order mark
                    // at the start of the file.
                    using (StreamReader sr = new StreamReader(Application.StartupPath + "\\CachedDOMAIN", true))
                    {
                        // Peek returns -1 at the end of the stream, which ends the loop.
                        while (sr.Peek() >= 0)
                        {
                            string strCachedDomain = sr.ReadLine();

                            if (!p_objNamesCollection.Contains(strCachedDomain))
                            {
                                p_objNamesCollection.Add(strCachedDomain);

                            }
                        }
                    }

                }


            }
            catch (Exception ex)
            {
                m_objLogFile.Error("BulkMigrationCntrl class -> getCachedDomains() : " + ex.Message);
                m_objLogFile.Error("BulkMigrationCntrl class -> getCachedDomains() : " + ex.StackTrace);            
            }
        
        }

        /// <summary>
        /// Appends the domain as one line to CachedDOMAIN, creating the file if it is absent;
        /// getCachedDomains reads this file back on the next load. The caller only passes domains
        /// missing from the autocomplete list, and that list was loaded from this file, so the file
        /// rarely gains duplicates. Write errors are only logged.
        /// </summary>
        void catchedValidDomain(string p_strDomainName)
        {
            try
            {
                StreamWriter objWriter = new StreamWriter(Application.StartupPath + "\\CachedDOMAIN", true);
                objWriter.WriteLine(p_strDomainName);
                objWriter.Close();    
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("BulkMigrationCntrl class -> catchedValidDomain() : " + ex.Message);
                m_objLogFile.Error("BulkMigrationCntrl class -> catchedValidDomain() : " + ex.StackTrace);            
            }
        
        
        }


        /// <summary>
        /// Runs each time a cell is formatted for display. For the password column (index 2) it
        /// stores the real value in the row's Tag and replaces the displayed value with one
        /// asterisk per character. For example, "abc1" shows as "****" while the cell's Value stays
        /// "abc1". Null values and other columns pass through unchanged.
        /// </summary>
        private void NSfGridView_CellFormatting
           (object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 2 && e.Value != null)
                {
                NSfGridView.Rows[e.RowIndex].Tag = e.Value;   
                e.Value = new string ('*', e.Value.ToString().Length);
               
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("BulkMigrationCntrl class -> NSfGridView_CellFormatting() : " + ex.Message);
                m_objLogFile.Error("BulkMigrationCntrl class -> NSfGridView_CellFormatting() : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Builds the control again from the files, domain and tables saved in MaintainBulkData.lnf
        /// </summary>
        public BulkMigrationUsrCntrl(MainForm p_objMainForm,string p_strOptionSelected,bool p_bIsPreviousButtonNotSelected)
        {
            // Rebuilds the step from MaintainBulkData.lnf as written by Next. The grid's password
            // column is masked by the CellPainting handler hooked below rather than by
            // CellFormatting. Load still hides column 4 and resets the status widgets afterwards.
            InitializeComponent();
            this.ActiveControl = txtDomainName;
            this.m_bIsPreviousButtonNotSelected = p_bIsPreviousButtonNotSelected;
            lblBulkMigrationHeader.Text = "Step 2: Bulk Conversion for Google Apps.";
            
            try
            {
                this.m_objMainForm = p_objMainForm;
                m_strOptionSelected = p_strOptionSelected;
                //Serialisation of data
                SerializeBulkMigrationClass objSerialObject = null;
                Stream objStreamFile = null;
                // If the file is absent the stream stays null, Deserialize throws, and the catch
                // logs it, leaving the grid empty and the tables unset.
                if (File.Exists(Path.Combine(Application.StartupPath, "MaintainBulkData.lnf")))
                {
                    objStreamFile = File.Open(Path.Combine(Application.StartupPath, "MaintainBulkData.lnf"), FileMode.Open);
                
                }
                
                BinaryFormatter objBinaryFormatter = new BinaryFormatter();

                // BinaryFormatter can only read this back if SerializeBulkMigrationClass still
                // matches the shape Next wrote.
                objSerialObject = (SerializeBulkMigrationClass)objBinaryFormatter.Deserialize(objStreamFile);
                objStreamFile.Close();



                m_bIsDemoVersion = objSerialObject.b_isDemoVer;
                m_strPreviousDomain = objSerialObject.DomainName;
                m_objSelNsfDataTable = objSerialObject.objSelNsfDataTable;
                m_objInavalidDataTable = objSerialObject.objInavalidDataTable;
                //the table holds the validated files already: Next validates the grid's rows into it afresh
                m_bIsFirstTime = false;
                //Passing the NSf DataTable value to Grid
                NSfGridView.Rows.Clear();
                // Each saved passing row becomes a grid row of path, mailbox and password. Its
                // path is put back into selectedNSF, whatever the option, unless the static
                // dictionary still holds it from earlier in the session.
                foreach (DataRow objDataRow in m_objSelNsfDataTable.Rows)
                {
                    NSfGridView.Rows.Add(objDataRow[0].ToString(), objDataRow[1].ToString(), objDataRow[2].ToString());
                    if (!selectedNSF.Contains(objDataRow[0].ToString()))
                    {
                        selectedNSF.Add(objDataRow[0].ToString(), Path.GetFileNameWithoutExtension(objDataRow[0].ToString()));
                    }
                    NSfGridView.CellPainting += new DataGridViewCellPaintingEventHandler(NSfGridView_CellPainting);
                    
                }
                // The domain box now equals m_strPreviousDomain, so Next treats it as valid
                // without a new domain check unless the user edits it.
                txtDomainName.Text = objSerialObject.DomainName;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("BulkMigrationUsrCntrl class -> BulkMigrationUsrCntrl() [Next_btn_Click]: " + ex.Message);
                m_objLogFile.Error("BulkMigrationUsrCntrl class -> BulkMigrationUsrCntrl() [Next_btn_Click]: " + ex.StackTrace);
            }

        }//EOM
     

       

        #endregion

        #region Events

        /// <summary>
        /// This function is called when Next Button is Pressed.
        /// It sets the values in all class Properties like Password and 
        /// Mailbox name . Validates the Password and checks for errors.
        /// On Success : Navigates to Next User Control .
        /// On Fail : Returns with error message.
        /// </summary>
        private void ExportToPst_btn_Click(object sender, EventArgs e)
        {
            try
            {
                // Checks run in this order: the service host resolves, at least one file is
                // chosen, no mailbox name is empty, no password is empty, the domain is not empty,
                // and each path in the passing table has the right extension. The first failure
                // shows an alert, hides the connecting indicator, restores the cursor and returns
                // while staying on this step.
                Cursor = Cursors.WaitCursor;

                if (CheckInternetConnection() == false)
                {

                    Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Please check your Internet Connection.", Choice.OK, IconType.ERROR);
                    Cursor = Cursors.Default;
                    return;
                }

                lblConnectionStatus.Visible = true;
                pic_connecting.Visible = true;

                 // A domain left unchanged since the restore counts as validated.
                 if (txtDomainName.Text == m_strPreviousDomain)
                {
                    m_bIsValidDomain = true;    
                }

                if (selectedNSF.Count == 0 && selectedPST.Count == 0)
                {
                    Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Please select File(s) to proceed further. ",
                        Choice.OK, IconType.INFORMATION);

                    lblConnectionStatus.Visible = false;
                    pic_connecting.Visible = false;

                    Cursor = Cursors.Default;
                    return;
                }

                // checkMailBoxNames also sets m_bIsPasswordEmpty as a side effect, so it must run
                // before the password test below.
                bool bIsMailboxNameEmpty = checkMailBoxNames();
                if (bIsMailboxNameEmpty == true)
                {
                    Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Please enter the User Name and Password for each file.",
                        Choice.OK, IconType.INFORMATION);

                    lblConnectionStatus.Visible = false;
                    pic_connecting.Visible = false;

                    Cursor = Cursors.Default;
                    return;
                 }
                if (m_bIsPasswordEmpty == true)
                {
                    Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Please enter the Password in the table corresponding to each User Name.",
                        Choice.OK, IconType.INFORMATION);

                    lblConnectionStatus.Visible = false;
                    pic_connecting.Visible = false;

                    Cursor = Cursors.Default;
                    return;
                }

                if (this.txtDomainName.Text == "")
                {
                    Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Please enter Domain name.",
                       Choice.OK, IconType.INFORMATION);

                    lblConnectionStatus.Visible = false;
                    pic_connecting.Visible = false;
                    Cursor = Cursors.Default;
                    return;
                }


                String strFilePath;
                // Walks the passing table, not the grid, so only rows that passed an earlier round
                // or were restored are checked. On a fresh control's first Next this table is
                // empty and nothing is tested here. The extension rule comes from
                // OptionUsrControls' static option field rather than this control's own
                // m_strOptionSelected.
                foreach (DataRow row in m_objSelNsfDataTable.Rows)
                {
                    strFilePath = row[0].ToString();
                    if (OptionUsrControls.m_strOptionSelected == "NsfToGoogleApps")
                    {


if (System.IO.Path.GetExtension(strFilePath).ToLower() != ".nsf")
{
Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName,
"Invalid NSF File " + Path.GetFileName(strFilePath), Choice.OK, IconType.ERROR);

lblConnectionStatus.Visible = false;
pic_connecting.Visible = false;
 
 Cursor = Cursors.Default;
return;
}


                    }
                    else if (OptionUsrControls.m_strOptionSelected == "OutlookToGoogleApps")
                    {

if (System.IO.Path.GetExtension(strFilePath).ToLower() != ".pst")
{
Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName,
"Invalid PST File " + Path.GetFileName(strFilePath), Choice.OK, IconType.ERROR);

lblConnectionStatus.Visible = false;
pic_connecting.Visible = false;

 Cursor = Cursors.Default;
return;
}

                    }

                }



                // False means the passing table still holds rows from a previous round or the
                // restored file, and the grid already lists them. Clearing it first keeps
                // ValidateEachUser from adding those rows twice. True is set after a re-entry
                // round, where the grid shows only failed rows and the earlier passes must be
                // kept.
                if (m_bIsFirstTime == false)
                {
                    m_objSelNsfDataTable.Rows.Clear();
                }
                // Afterwards the tables hold this round's split. For example, a grid of 3 rows
                // where 1 sign-in fails leaves 2 rows passing, 1 row invalid and a count of 1.
                ValidateEachUser();
                
                if (m_iInvalidRowCount > 0)
                {
                    // On Yes, continuing the example above, the grid is rebuilt with only the 1
                    // failed row, its password blank and marked Invalid. The 2 passing rows stay
                    // in the table because m_bIsFirstTime becomes true, so the next Next appends
                    // whatever now passes to them.
                    if (Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "There are some file(s) with invalid credential do you want to re-enter ?",
                        Choice.YESNO, IconType.QUESTION) == DialogResult.Yes)
                    {
                        

                        lblConnectionStatus.Visible = false;
                        pic_connecting.Visible = false;
                        //the table keeps the files that passed: Next adds the re-entered rows to them
                        m_bIsFirstTime = true;
                        NSfGridView.Columns[4].Visible = true;

                        NSfGridView.Rows.Clear();

                        foreach (DataRow row in m_objInavalidDataTable.Rows)
                        {
                            // Failed rows come back with an empty password, the text "Invalid" and
                            // the error image, so the user must type the password again.
                            NSfGridView.Rows.Add(row[0].ToString(), row[1].ToString(), "",
                                "Invalid", Image.FromFile(Application.StartupPath + "\\Images\\Error.png"));
                        }
                        // Emptied so the next ValidateEachUser round starts a fresh list of
                        // failures.
                        m_objInavalidDataTable.Rows.Clear();
                        if (OptionUsrControls.m_strOptionSelected == "NsfToGoogleApps")
                        {
                            // For the .nsf option the label shows how many files already passed;
                            // in the example it would read 2.
                            lbl_ValidUserCount.Text = m_objSelNsfDataTable.Rows.Count.ToString() + "  NSF Files has been added successfully.";
                            lbl_ValidUserCount.Visible = true;
                        }

                        Cursor = Cursors.Default;
                        return;
                    }
                    else
                    {
                        // On No, the step continues with the passing rows only; if none passed, it
                        // stops here and discards the failures.
                        if (m_objSelNsfDataTable.Rows.Count == 0)
                        {
                            Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "None of user selected. Please validate atleast one user to proceed further.", Choice.OK, IconType.INFORMATION);
                            m_objInavalidDataTable.Rows.Clear();
                            lblConnectionStatus.Visible = false;
                            pic_connecting.Visible = false;

                            Cursor = Cursors.Default;
                            return;
                        }
                    }
                }

               
                

                // The help panel switches to the filter page's help file that matches the option.
                if (m_strOptionSelected == "NsfToGoogleApps")
                {
                    ObjectHolder.obj_MainForm.cheatSheet.UpdateHelpPanel(System.Windows.Forms.Application.StartupPath + "\\XML\\ApplyFilters.xml");
                }
                else if (m_strOptionSelected == "OutlookToGoogleApps")
                {
                    ObjectHolder.obj_MainForm.cheatSheet.UpdateHelpPanel(System.Windows.Forms.Application.StartupPath + "\\XML\\ApplyFiltersForOutlook.xml");
                }
                // The manifest is written from the passing table, so failed rows declined on No
                // are left out.
                createMigrationXmlFile();
                //Serialisation of data's
                SerializeBulkMigrationClass objSerializeData = new SerializeBulkMigrationClass();
                // Snapshot for the restore constructor: demo flag, passing table, the dictionary
                // of the chosen option, domain, and the invalid table. The invalid table holds
                // this round's failures only when the user answered No.
                objSerializeData.b_isDemoVer = m_bIsDemoVersion;
                objSerializeData.objSelNsfDataTable = m_objSelNsfDataTable;
                // This choice reads FilterUsrCntrl's static option field, a third source of the
                // option in this method.
                if (FilterUsrCntrl.m_strOptionSelected == "NsfToGoogleApps")
                {
                    objSerializeData.objLstOfNsf = selectedNSF;
                }
                else if (FilterUsrCntrl.m_strOptionSelected == "OutlookToGoogleApps")
                {
                    objSerializeData.objLstOfNsf = selectedPST;
                }
                objSerializeData.DomainName = txtDomainName.Text;
                objSerializeData.objInavalidDataTable = m_objInavalidDataTable;
                // Any old snapshot is deleted first; the FileMode.Create open then writes a new
                // file.
                if (File.Exists(Path.Combine(Application.StartupPath, "MaintainBulkData.lnf")))
                {
                    File.Delete(Path.Combine(Application.StartupPath, "MaintainBulkData.lnf"));
                
                }


                Stream objOpenStream = File.Open(Path.Combine(Application.StartupPath, "MaintainBulkData.lnf"), FileMode.Create);
                BinaryFormatter objBinaryFormatter = new BinaryFormatter();

                objBinaryFormatter.Serialize(objOpenStream, objSerializeData);
                objOpenStream.Close();

                // Publishes this control and the domain through ObjectHolder so later steps can
                // reach them.
                ObjectHolder.obj_bulkMigrationUsrCntrl = this;
                ObjectHolder.DomainName = txtDomainName.Text;
                //Navigation to next Page
                FilterUsrCntrl objFilterUsrCntrl = new FilterUsrCntrl(this.m_objSelNsfDataTable, m_bIsDemoVersion, m_strOptionSelected, m_objMainForm, txtDomainName.Text);

                Cursor = Cursors.Default;
                // Clearing pnlMainBody and adding the filter control swaps the wizard page; the
                // filter step is given the passing table, not the grid.
                this.m_objMainForm.pnlMainBody.Controls.Clear();
                objFilterUsrCntrl.Dock = DockStyle.Fill;
                this.m_objMainForm.pnlMainBody.Controls.Add(objFilterUsrCntrl);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("BulkMigrationUsrCntrl class -> ExportToPst_btn_Click() [Next_btn_Click]: " + ex.Message);
                m_objLogFile.Error("BulkMigrationUsrCntrl class -> ExportToPst_btn_Click() [Next_btn_Click]: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Splits the grid rows into passing and failing. For each row it builds user@domain from
        /// the trimmed mailbox name and domain box and signs in to the GData contacts service with
        /// the row's password. It then trades that sign-in for a token and queries the default
        /// user's contacts feed through a second service that holds only the token. Rows whose
        /// calls all succeed go to m_objSelNsfDataTable; any exception sends the row to
        /// m_objInavalidDataTable and adds one to m_iInvalidRowCount.
        /// </summary>
        private void ValidateEachUser()
        {
            try
            {
                m_iInvalidRowCount = 0;
                string strUserEmail;
                foreach (DataGridViewRow row in NSfGridView.Rows)
                {
                    // Cell 3 is the validity text column; a null there is replaced with an empty
                    // string.
                    if (row.Cells[3].Value == null)
                    {
                        row.Cells[3].Value = "";
                    }

                    try
                    {


                        strUserEmail = (row.Cells[1].Value.ToString().Trim() + "@" + txtDomainName.Text.Trim()).Trim();
                        // This static field ends up holding the address of the last row tried.
                        BulkMigrationUsrCntrl.m_UserEmail = strUserEmail;
                        Google.GData.Contacts.ContactsService originalService = new Google.GData.Contacts.ContactsService("exampleCo-exampleApp-1");
                        originalService.setUserCredentials(strUserEmail, row.Cells[2].Value.ToString().Trim());
                        string authenticationToken = originalService.QueryAuthenticationToken();

                        Google.GData.Contacts.ContactsService authenticatedService = new Google.GData.Contacts.ContactsService("exampleCo-exampleApp-1");
                        authenticatedService.SetAuthenticationToken(authenticationToken);

                        // The feed query is what proves the token works; reaching the next line
                        // means the account is accepted.
                        authenticatedService.Query(new Google.GData.Contacts.ContactsQuery(Google.GData.Contacts.ContactsQuery.CreateContactsUri("default")));
                        // Values are stored trimmed, so later steps and the manifest see "jdoe"
                        // rather than " jdoe ".
                        m_objSelNsfDataTable.Rows.Add(row.Cells[0].Value.ToString().Trim(), row.Cells[1].Value.ToString().Trim(), row.Cells[2].Value.ToString().Trim());

                    }
                    catch (Exception ex)
                    {
                        m_objInavalidDataTable.Rows.Add(row.Cells[0].Value.ToString().Trim(), row.Cells[1].Value.ToString().Trim(), row.Cells[2].Value.ToString().Trim());
                        m_iInvalidRowCount++;
                    } 
                }



            }
            catch (Exception ex)
            {
                m_objLogFile.Error("BulkMigrationCntrl class -> ValidateEachUser() : " + ex.Message);
                m_objLogFile.Error("BulkMigrationCntrl class -> ValidateEachUser() : " + ex.StackTrace);
            }

        }//EOM
       
        /// <summary>
        /// Validation for Bulk User Names
        /// </summary>
        private bool ValidateCellContents(DataGridViewRow p_objGridViewRow)
        {
            // Checks one grid row: empty mailbox or password first, then
            // CheckOtherInavlidCharacters on the trimmed password, then any character from
            // Path.GetInvalidFileNameChars in either cell. Each failed check shows an alert and
            // returns false. An exception, such as ToString on a null cell, is logged and also
            // returns false.
            try
            {
                //Checking whether Mailboxname and password have any empty texts
                if (string.IsNullOrEmpty(p_objGridViewRow.Cells[1].Value.ToString()) ||
                    string.IsNullOrEmpty(p_objGridViewRow.Cells[2].Value.ToString()))
                {
                    Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Field can't be empty . ",
                        Choice.OK, IconType.INFORMATION);
                    return false;
                }
                //Check for Diff validity
                bool retAns = CheckOtherInavlidCharacters(p_objGridViewRow.Cells[2].Value.ToString().Trim());
                if (!retAns)
                {
                    Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Please enter only alphabets from {A to Z} or {a to z} .",
                        Choice.OK, IconType.INFORMATION);
                    return retAns;
                }

                //Checking whether Mailbox name is valid or not
                char[] arrInvalidFileNameChars = Path.GetInvalidFileNameChars();
                // GetInvalidFileNameChars depends on the platform; on Windows it includes
                // characters such as '<', '|' and '?'.
                foreach (char c in arrInvalidFileNameChars)
                {
                    if (p_objGridViewRow.Cells[1].Value.ToString().Contains(c + "")
                        || p_objGridViewRow.Cells[2].Value.ToString().Contains(c + ""))
                    {
                        Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Please enter only alphabets from {A to Z} or {a to z}.",
                            Choice.OK, IconType.INFORMATION);
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("BulkMigrationUsrCntrl class -> ValidateCellContents() : " + ex.Message);
                m_objLogFile.Error("BulkMigrationUsrCntrl class -> ValidateCellContents() : " + ex.StackTrace);
                return false;
            }
        }//EOM

        private static bool CheckOtherInavlidCharacters(string p_strEntryValue)
        {
            try
            {
                if ((!p_strEntryValue.Contains(" " ) && !p_strEntryValue.Contains("<") && !p_strEntryValue.Contains(">") && !p_strEntryValue.Contains("@") &&
                     !p_strEntryValue.Contains("#") && !p_strEntryValue.Contains("$") && !p_strEntryValue.Contains("%") &&
                     !p_strEntryValue.Contains("&") && !p_strEntryValue.Contains("*") && !p_strEntryValue.Contains("(") &&
                     !p_strEntryValue.Contains(")") && !p_strEntryValue.Contains("-") && !p_strEntryValue.Contains("^") &&
                     !p_strEntryValue.Contains("/") && !p_strEntryValue.Contains(@"\") && !p_strEntryValue.Contains("`") &&
                     !p_strEntryValue.Contains("~") && !p_strEntryValue.Contains(",") && !p_strEntryValue.Contains(".") &&
                     !p_strEntryValue.Contains("[") && !p_strEntryValue.Contains("]") && !p_strEntryValue.Contains("{") &&
                     !p_strEntryValue.Contains("}") && !p_strEntryValue.Contains(";") ))
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("BulkMigrationUsrCntrl class -> CheckOtherInavlidCharacters() : " + ex.Message);
                m_objLogFile.Error("BulkMigrationUsrCntrl class -> CheckOtherInavlidCharacters() : " + ex.StackTrace);
                return false;
            }
        }


        /// <summary>
        /// Returns false when the domain text contains any listed character (space, most
        /// punctuation and a few currency or accented symbols) or starts or ends with '-'. Letters,
        /// digits, '.' and an inner '-' pass. For example, "corp-mail.example" passes, while
        /// "-corp.example" and "corp_mail.example" fail. An empty string passes, so the caller
        /// tests for empty text separately. A null argument throws, is logged and gives false.
        /// </summary>
        private static bool CheckInavlidCharactersInDomainName(string p_strEntryValue)
        {
            try
            {
                if ((p_strEntryValue.Contains(" ") || p_strEntryValue.Contains("<") || p_strEntryValue.Contains(">") || p_strEntryValue.Contains("@") ||
                     p_strEntryValue.Contains("#") || p_strEntryValue.Contains("$") || p_strEntryValue.Contains("%") ||
                     p_strEntryValue.Contains("&") || p_strEntryValue.Contains("*") || p_strEntryValue.Contains("(") ||
                     p_strEntryValue.Contains(")") || p_strEntryValue.Contains("_") || p_strEntryValue.Contains("^") ||
                     p_strEntryValue.Contains("/") || p_strEntryValue.Contains(@"\") || p_strEntryValue.Contains("`") ||
                     p_strEntryValue.Contains("~") || p_strEntryValue.Contains(",") ||
                     p_strEntryValue.Contains("[") || p_strEntryValue.Contains("]") || p_strEntryValue.Contains("{") ||
                     p_strEntryValue.Contains("}") || p_strEntryValue.Contains("+") || p_strEntryValue.Contains("=") ||
                     p_strEntryValue.Contains("!") || p_strEntryValue.Contains("\"") || p_strEntryValue.Contains("?") ||
                     p_strEntryValue.Contains("£") || p_strEntryValue.Contains("ç") || p_strEntryValue.Contains("°") ||
                     p_strEntryValue.Contains("§") || p_strEntryValue.Contains(":") || p_strEntryValue.Contains(";")))
                {
                    return false;
                }


                if ((p_strEntryValue.StartsWith("-")))
                {
                    return false;
                }

                if ((p_strEntryValue.EndsWith("-")))
                {
                    return false;
                }
                
                return true;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("BulkMigrationUsrCntrl class -> CheckInavlidCharactersInDomainName() : " + ex.Message);
                m_objLogFile.Error("BulkMigrationUsrCntrl class -> CheckInavlidCharactersInDomainName() : " + ex.StackTrace);
                return false;
            }
        }


        /// <summary>
        /// Scans every grid row. It returns true if any mailbox cell is null or empty, and sets
        /// m_bIsPasswordEmpty when any password cell is. The password flag is reset first so an
        /// earlier scan does not carry over. The as-casts make non-string values count as empty.
        /// m_bHasInvalidChar is set when a mailbox contains a listed character, but the return
        /// value depends only on empty names. An exception, such as ToString on a null cell, is
        /// logged and returns true, so Next reports missing names.
        /// </summary>
        private bool checkMailBoxNames()
        {
            bool bIsMailboxNameEmpty = false;
            try
            {

                string strPassword;
                string strMailboxName;
                m_bIsPasswordEmpty = false;
                foreach (DataGridViewRow gridViewRow in NSfGridView.Rows)
                {
                    strMailboxName = gridViewRow.Cells[1].Value as string;
                    if (string.IsNullOrEmpty(strMailboxName))
                    {
                        bIsMailboxNameEmpty = true;
                    }
                    strPassword = gridViewRow.Cells[2].Value as string;
                    if (string.IsNullOrEmpty(strPassword))
                    {
                        m_bIsPasswordEmpty = true;
                    }


                    if (gridViewRow.Cells[1].Value.ToString().Contains(" ") || gridViewRow.Cells[1].Value.ToString().Contains("<") || gridViewRow.Cells[1].Value.ToString().Contains(">") || gridViewRow.Cells[1].Value.ToString().Contains("@") ||
                     gridViewRow.Cells[1].Value.ToString().Contains("#") || gridViewRow.Cells[1].Value.ToString().Contains("$") || gridViewRow.Cells[1].Value.ToString().Contains("%") ||
                     gridViewRow.Cells[1].Value.ToString().Contains("&") || gridViewRow.Cells[1].Value.ToString().Contains("*") || gridViewRow.Cells[1].Value.ToString().Contains("(") ||
                     gridViewRow.Cells[1].Value.ToString().Contains(")") || gridViewRow.Cells[1].Value.ToString().Contains("-") || gridViewRow.Cells[1].Value.ToString().Contains("^") ||
                     gridViewRow.Cells[1].Value.ToString().Contains("/") || gridViewRow.Cells[1].Value.ToString().Contains(@"\") || gridViewRow.Cells[1].Value.ToString().Contains("`") ||
                     gridViewRow.Cells[1].Value.ToString().Contains("~") || gridViewRow.Cells[1].Value.ToString().Contains(",") || gridViewRow.Cells[1].Value.ToString().Contains(".") ||
                     gridViewRow.Cells[1].Value.ToString().Contains("[") || gridViewRow.Cells[1].Value.ToString().Contains("]") || gridViewRow.Cells[1].Value.ToString().Contains("{") ||
                     gridViewRow.Cells[1].Value.ToString().Contains("}") ||
                     gridViewRow.Cells[1].Value.ToString().Contains(";"))
                    {
                        m_bHasInvalidChar = true;
                    
                    }
                    
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("BulkMigrationUsrCntrl class -> checkMailBoxNames() : " + ex.Message);
                m_objLogFile.Error("BulkMigrationUsrCntrl class -> checkMailBoxNames() : " + ex.StackTrace);
                return true;
            }
            return bIsMailboxNameEmpty;
        }//EOM


        /// <summary>
        /// Browses for .nsf (or .pst) files and adds to the grid those not yet listed
        /// </summary>
        private void AddNsf_btn_Click(object sender, EventArgs e)
        {
            try
            {
                // Multiselect lets one dialog add many files; clearing FileName stops an earlier
                // choice from being offered again. The filter and the dictionary used follow
                // OptionUsrControls' static option.
                openNsfFileDialog.Multiselect = true;
                openNsfFileDialog.FileName = "";
                if (OptionUsrControls.m_strOptionSelected == "OutlookToGoogleApps")
                {
                    openNsfFileDialog.DefaultExt = ".pst";
                    openNsfFileDialog.Filter = "PST Files (*.pst)|*.pst";

                    openNsfFileDialog.ShowDialog();
                    foreach (string strFilePath in openNsfFileDialog.FileNames)
                    {
                        // Each duplicate gets its own alert and is skipped; the other selected
                        // paths are still added.
                        if (selectedPST.Contains(strFilePath))
                        {
                            Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Selected file is already added in the list.",
                                        Choice.OK, IconType.INFORMATION);

                        }
                        else
                        {
                            FileInfo finfo = new FileInfo(strFilePath);
                            //Adding the file in the grid.
                            NSfGridView.Rows.Add(strFilePath, Path.GetFileNameWithoutExtension(strFilePath), "", "", Image.FromFile(Application.StartupPath + "\\Images\\Error.png"));
                            selectedPST.Add(strFilePath, Path.GetFileNameWithoutExtension(strFilePath));
                        }

                    }
                }
                else if (OptionUsrControls.m_strOptionSelected == "NsfToGoogleApps")
                {
                    openNsfFileDialog.DefaultExt = ".nsf";
                    openNsfFileDialog.Filter = "NSF Files (*.nsf)|*.nsf";

                    // The .nsf branch returns on Cancel before Remove is enabled; the .pst branch
                    // above does not test the dialog result.
                    if (openNsfFileDialog.ShowDialog(this) == DialogResult.Cancel)
                        return;
                    foreach (string strFilePath in openNsfFileDialog.FileNames)
                    {

                        if (selectedNSF.Contains(strFilePath))
                        {
                            Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Selected file is already added in the list.",
                                        Choice.OK, IconType.INFORMATION);

                        }
                        else
                        {
                            FileInfo finfo = new FileInfo(strFilePath);
                            //Adding the file in the grid.
                            NSfGridView.Rows.Add(strFilePath, Path.GetFileNameWithoutExtension(strFilePath), "", "", Image.FromFile(Application.StartupPath + "\\Images\\Error.png"));
                            selectedNSF.Add(strFilePath, Path.GetFileNameWithoutExtension(strFilePath));
                        }

                    }
                }
                // Remove is enabled after any add attempt, even one where every file was a
                // duplicate.
                Remove_btn.Enabled = true;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("BulkMigrationUsrCntrl class : AddNsf_btn_Click() : " + ex.Message);
                m_objLogFile.Error("BulkMigrationUsrCntrl class : AddNsf_btn_Click() : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Adds the .nsf (or .pst) files under the chosen folder to the grid, skipping those already listed
        /// </summary>
        private void AddFolder_btn_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty SelectedPath is read as Cancel.
                this.NSFFolderBrowserDialog.ShowDialog();
                if (NSFFolderBrowserDialog.SelectedPath == "")
                {
                    //User preseed cancel button
                    return;
                }
                string strSelectedPath = NSFFolderBrowserDialog.SelectedPath;
                string[] arrFilesInDirectory;

                if (OptionUsrControls.m_strOptionSelected == "NsfToGoogleApps")
                {

                    // AllDirectories makes the search recursive, so .nsf files in every subfolder
                    // of the chosen folder are added.
                    arrFilesInDirectory = Directory.GetFiles(strSelectedPath, "*.nsf"
                       , SearchOption.AllDirectories);
                }
                else
                {

                    arrFilesInDirectory = Directory.GetFiles(strSelectedPath, "*.pst"
                      , SearchOption.AllDirectories);
                }


                foreach (string strFilePath in arrFilesInDirectory)
                {
                    bool bIsDuplicate = false;
                    // The duplicate test compares the grid's path cells with exact, case-sensitive
                    // equality, so "C:\A.nsf" and "c:\a.nsf" count as different files.
                    foreach (DataGridViewRow row in NSfGridView.Rows)
                    {
                        if (row.Cells[0].Value.ToString() == strFilePath)
                        {
                            bIsDuplicate = true;
                        }
                    }
                    if (bIsDuplicate == true)
                    {
                        Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "File named \"" + strFilePath + "\" is already present in the list.",
                            Choice.OK, IconType.INFORMATION);
                    }
                    else
                    {


                        FileInfo finfo = new FileInfo(strFilePath);

                        // Rows match those added by AddNsf, and the conditional picks the
                        // dictionary that matches the option.
                        NSfGridView.Rows.Add(strFilePath, Path.GetFileNameWithoutExtension(strFilePath), "", "", Image.FromFile(Application.StartupPath + "\\Images\\Error.png"));
                        (OptionUsrControls.m_strOptionSelected == "NsfToGoogleApps" ? selectedNSF : selectedPST).Add(strFilePath, Path.GetFileNameWithoutExtension(strFilePath));
                    }
                }
                Remove_btn.Enabled = true;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("BulkMigrationUsrCntrl class : AddFolder_btn_Click() :" + ex.Message);
                m_objLogFile.Error("BulkMigrationUsrCntrl class : AddFolder_btn_Click() : " + ex.StackTrace);
            }
        }//EOM




        /// <summary>
        /// This function removes the selected NSF file from the list
        /// </summary>
        private void Remove_btn_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                //Make an ArrayList that has all the selected indices.
                ArrayList arrDeleteIdx = new ArrayList();

                // Row indices are collected first because removing rows renumbers the ones below
                // them.
                DataGridViewSelectedRowCollection collSelectedRow = NSfGridView.SelectedRows;
                for (int i = 0; i < collSelectedRow.Count; i++)
                {
                    arrDeleteIdx.Add(collSelectedRow[i].Index);
                }
                //Loop backwards through all the rows in the grid.
                //For each item, determine if the item is in the list of
                //selected indices.  If so, remove it from the grid.
                for (int i = NSfGridView.Rows.Count - 1; i >= 0; i--)
                {
                    DataGridViewRow row = NSfGridView.Rows[i];
                    if (arrDeleteIdx.Contains(i))
                    {
                        string strFilePath = row.Cells[0].Value as string;
                        // The path is removed from both dictionaries; ListDictionary.Remove does
                        // nothing for a key it lacks, so whichever dictionary does not hold the
                        // path is unaffected.
                        selectedNSF.Remove(strFilePath);
                        selectedPST.Remove(strFilePath);

                        NSfGridView.Rows.RemoveAt(i);
                        NSfGridView.Refresh();
                        // Select returns an array snapshot, so removing matching rows from the
                        // table during this loop does not disturb the iteration.
                        foreach (DataRow objDataRow in m_objSelNsfDataTable.Select())
                        {
                            if (objDataRow[0].ToString() == strFilePath)
                                m_objSelNsfDataTable.Rows.Remove(objDataRow);
                        }
                    }
                }
                NSfGridView.Refresh();
                // An empty grid disables Remove again.
                if (NSfGridView.Rows.Count == 0)
                {
                    Remove_btn.Enabled = false;
                    clearDataGrid();
                }

                // In demo mode the demo file count is reset after any removal.
                if (m_bIsDemoVersion)
                {
                    m_iDemoPstCnt = 0;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("BulkMigrationUsrCntrl class : Remove_btn_Click() : " + ex.Message);
                m_objLogFile.Error("BulkMigrationUsrCntrl class : Remove_btn_Click() : " + ex.StackTrace);
            }
        }//EOM

        /// <summary>
        /// This function clears the contents in the datagrid view
        /// </summary>
        public void clearDataGrid()
        {
            try
            {
                DataTable tblNsfToDataGrid = new DataTable();
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("BulkMigrationUsrCntrl class : clearDataGrid() : " + ex.Message);
                m_objLogFile.Error("BulkMigrationUsrCntrl class : clearDataGrid() : " + ex.StackTrace);
            }

        }//EOM

        private void pnlBulkMigrationHeading_Click(object sender, EventArgs e)
        {
            // Clicking the heading panel enables Remove whatever the grid holds.
            Remove_btn.Enabled = true;
        }

        /// <summary>
        /// This function provides the functionality for the previous button .
        /// Navigates back to the Option User Control.
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                ObjectHolder.obj_MainForm.cheatSheet.UpdateHelpPanel(System.Windows.Forms.Application.StartupPath + "\\XML\\OptionControl.xml");

                // The passing table is dropped, but selectedNSF and selectedPST are static and are
                // not cleared here, so they still list the chosen files when this step is built
                // again.
                m_objSelNsfDataTable = null;
                m_objMainForm.pnlMainBody.Controls.Clear();
                // The option control receives the same demo flag and option, so the user returns
                // to the earlier page with the same choice.
                OptionUsrControls objOptionUsrControls = new OptionUsrControls(m_objMainForm, m_bIsDemoVersion, m_strOptionSelected);
                objOptionUsrControls.Dock = DockStyle.Fill;

                this.m_objMainForm.pnlMainBody.Controls.Add(objOptionUsrControls);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("BulkMigrationUsrCntrl class : btnPrevious_Click() : " + ex.Message);
                m_objLogFile.Error("BulkMigrationUsrCntrl class : btnPrevious_Click() : " + ex.StackTrace);
            }

        }//EOM


        /// <summary>
        /// This function is called when View context menu is selected .
        /// It starts the background worker for the selected NSF file.
        /// </summary>
        private void View_NsfContextMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the first selected row; with no selection the indexer throws and the error
                // is logged.
                string strFilePath = NSfGridView.SelectedRows[0].Cells[0].Value as string;

                loadNSFThread.ProgressChanged += new
                    ProgressChangedEventHandler(loadNSFThread_ProgressChanged);
                // RunWorkerAsync throws InvalidOperationException while the worker is still busy;
                // that lands in the catch and is logged.
                loadNSFThread.RunWorkerAsync(strFilePath);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("BulkMigrationUsrCntrl class : View_NsfContextMenu_Click :  On " + ex.Message);
                m_objLogFile.Error("BulkMigrationUsrCntrl class : View_NsfContextMenu_Click :  On " + ex.StackTrace);
            }
        }//EOM

        //This is executing on Progess change of background thread
        void loadNSFThread_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }//EOM



        /// <summary>
        /// Closes the main form after pressing cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing the main form ends the wizard from this step.
            m_objMainForm.Close();

        }//EOM

        /// <summary>
        /// Method to create the manifest file, that will be needed by the 
        /// service to store the progress of each user being migrated
        /// </summary>
        private void createMigrationXmlFile()
        {
            try
            {
                // Overwrites Migration.xml in the startup folder. For one passing row the output
                // looks like <Migrator Type="NsfToGoogleApps"><NSF Path="C:\m\jdoe.nsf"
                // UserName="jdoe" Status="Pending" /></Migrator>.
                m_objManifestWriter = new XmlTextWriter(Path.Combine(Application.StartupPath, "Migration.xml"), 
                    System.Text.Encoding.UTF8);
                // The true argument writes standalone="yes" in the XML declaration.
                m_objManifestWriter.WriteStartDocument(true);
                m_objManifestWriter.WriteStartElement("Migrator");
                

                // Only the .nsf option writes a Type attribute; for other options the root element
                // has none.
                if (m_strOptionSelected == "NsfToGoogleApps")
                {
                    m_objManifestWriter.WriteAttributeString("Type", "NsfToGoogleApps");
                }

                // One NSF element is written per passing row, each starting with status Pending,
                // whatever the option.
                foreach (DataRow row in m_objSelNsfDataTable.Rows)
                {                   

                    string nsfPath = row[0].ToString();
                    string userName = row[1].ToString();

                    m_objManifestWriter.WriteStartElement("NSF");
                    m_objManifestWriter.WriteAttributeString("Path", nsfPath);
                    m_objManifestWriter.WriteAttributeString("UserName", userName);
                    m_objManifestWriter.WriteAttributeString("Status", "Pending");
                   
                    m_objManifestWriter.WriteEndElement();
                }
                
                // Close ends the still-open root element and the document before closing the file.
                m_objManifestWriter.Close();
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("BulkMigrationCntrl class -> createMigrationXmlFile() : " + ex.Message);
                m_objLogFile.Error("BulkMigrationCntrl class -> createMigrationXmlFile() : " + ex.StackTrace);
            }

        }//EOM



        private void BulkMigrationUsrCntrl_Load(object sender, EventArgs e)
        {
            // Load runs after the constructors, so the visibility and enabled settings below
            // override anything a constructor set for these widgets.
            this.ActiveControl = AddNsf_btn;
            m_objNamesCollection = new AutoCompleteStringCollection();            
            // The autocomplete list is loaded from CachedDOMAIN before it is attached to the
            // domain box.
            getCachedDomains(m_objNamesCollection);

            

            txtDomainName.AutoCompleteMode = AutoCompleteMode.Suggest;
            txtDomainName.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtDomainName.AutoCompleteCustomSource = m_objNamesCollection;

            lblConnectionStatus.Visible = false;
            pic_connecting.Visible = false;

            NSfGridView.Columns[4].Visible = false;

            lbl_DomainValidate.Visible = false;
            pic_domainValidatin.Visible = false;
            pic_domainValidated.Visible = false;
            lbl_ValidUserCount.Visible = false;
            lbl_changedomain_Name.Visible = false;

            // The grid, file panel and Next are enabled on load before any domain check; only a
            // failed domain check disables them.
            tableLayout_NsfGrid.Enabled = true;
            pnlSelectNsfFiles.Enabled = true;
            panel_SelectAll.Enabled = true;

            btn_Next.Enabled = true;

            // Get returns null for a missing SpeedLog setting, and ToString on that null would
            // throw here.
            m_SpeedLog = System.Configuration.ConfigurationManager.AppSettings.Get("SpeedLog").ToString();
            // Adding a whole folder is enabled only when Util.IsFullVersion reports the full
            // version.
            if (PrinoVex.Gadgets.Util.IsFullVersion())
            {
                AddFolder_btn.Enabled = true;
            }

            
        }

        /// <summary>
        /// Retrieve first password value from grid
        /// </summary>
        private string RetrieveFirstPassword()
        {
            // Reads only the first row's password cell and then breaks out. An empty grid or a
            // non-string value gives null.
            try
            {
                string strFirstPassword = null;

                foreach (DataGridViewRow gridViewRow in NSfGridView.Rows)
                {
                    strFirstPassword = gridViewRow.Cells[2].Value as string;
                    break;
                }
                return strFirstPassword;
            }
            catch(Exception ex)
            {
                m_objLogFile.Error("BulkMigrationUsrCntrl class : RetrieveFirstPassword() : " + ex.Message);
                m_objLogFile.Error("BulkMigrationUsrCntrl class : RetrieveFirstPassword() : " + ex.StackTrace);
                return null;
            }
        }


        /// <summary>
        /// Copies the first row's password to every row while the box is checked. For example,
        /// passwords "pw1", "" and "" become "pw1" for all three rows. Unchecking leaves the copied
        /// passwords in place.
        /// </summary>
        private void chk_selectall_Click(object sender, EventArgs e)
        {
            try
            {
                string strCommonPassword = RetrieveFirstPassword();
                // With no files chosen or no first password, the check is undone and an alert
                // shown. A first row left blank blocks the copy even if later rows have passwords.
                if (selectedNSF.Count == 0 && selectedPST.Count == 0)
                {
                    Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Please select file(s) to proceed.",
                        Choice.OK, IconType.INFORMATION);
                    chk_selectall.Checked = false;
                    return;

                }
                if (string.IsNullOrEmpty(strCommonPassword))
                {
                    Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Please enter atleast one password field. ",
                        Choice.OK, IconType.ERROR);
                    chk_selectall.Checked = false;
                    return;
                }
                // Both branches copy the same way; m_bIsPasswordSet only records that a copy has
                // happened at least once.
                if (!m_bIsPasswordSet && chk_selectall.Checked)
                {
                    foreach (DataGridViewRow gridRow in NSfGridView.Rows)
                    {
                        gridRow.Cells[2].Value = strCommonPassword;
                    }
                    m_bIsPasswordSet = true;
                }
                else
                {
                    if (!String.IsNullOrEmpty(strCommonPassword) && chk_selectall.Checked)
                    {
                        foreach (DataGridViewRow gridRow in NSfGridView.Rows)
                        {
                            gridRow.Cells[2].Value = strCommonPassword;
                        }

                    }
                    else if (String.IsNullOrEmpty(strCommonPassword))
                    {
                        Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Please enter atleast one password field. ",
                        Choice.OK, IconType.ERROR);
                        chk_selectall.Checked = false;
                        return;
                    }

                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("BulkMigrationUsrCntrl class : chk_selectall_Click() : " + ex.Message);
                m_objLogFile.Error("BulkMigrationUsrCntrl class : chk_selectall_Click() : " + ex.StackTrace);
            }
        }

        private void btn_ValidateDomain_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                // Checks run in order: the service host resolves, the domain has no invalid
                // characters, and the domain is not empty. An empty domain passes the character
                // test, so it is caught by the second check.
                if (CheckInternetConnection() == false)
                {
                    Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, 
                        "Please check your Internet Connection.", 
                        Choice.OK, IconType.ERROR);

                    lbl_DomainValidate.Visible = false;
                    pic_domainValidatin.Visible = false;

                    Cursor = Cursors.Default;
                    return;
                }

                lbl_DomainValidate.Text = "Validating Domain name.";
                lbl_DomainValidate.Visible = true;
                pic_domainValidatin.Visible = true;

                if (CheckInavlidCharactersInDomainName(txtDomainName.Text) == false)
                {
                    Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Domain name contain invalid characters."
                        + "Please enter valid domain name.",
                        Choice.OK, IconType.INFORMATION);

                    // A domain with invalid characters is wiped from the box, so the user starts
                    // again.
                    txtDomainName.Text = "";
                    lbl_DomainValidate.Visible = false;
                    pic_domainValidatin.Visible = false;

                    Cursor = Cursors.Default;
                    return;
                }

                if (txtDomainName.Text == "")
                {
                    Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Please enter domain name .",
                      Choice.OK, IconType.INFORMATION);

                    lbl_DomainValidate.Visible = false;
                    pic_domainValidatin.Visible = false;

                    Cursor = Cursors.Default;
                    return;
                }


                string strUrl = ConfigurationManager.AppSettings["GoogleAddress"] + "/a/" + txtDomainName.Text + "/";
                strUrl = strUrl.Trim();

                m_bIsValidDomain = CheckDomain(strUrl);

                if (m_bIsValidDomain == true)
                {
                    // A newly valid domain joins the autocomplete list and is appended to
                    // CachedDOMAIN, so later sessions suggest it.
                    if (m_objNamesCollection.Contains(txtDomainName.Text) == false)
                    {
                        m_objNamesCollection.Add(txtDomainName.Text);

                        catchedValidDomain(txtDomainName.Text);
                    }


                    txtDomainName.AutoCompleteMode = AutoCompleteMode.Suggest;
                    txtDomainName.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    txtDomainName.AutoCompleteCustomSource = m_objNamesCollection;


                    lbl_DomainValidate.Text = "Domain name validated.";
                    lbl_DomainValidate.ForeColor = Color.MidnightBlue;

                    // A validated domain locks the box and the Validate button; the change-domain
                    // label is the way to unlock them.
                    txtDomainName.Enabled = false;

                    lbl_DomainValidate.Visible = true;
                    pic_domainValidatin.Visible = false;

                    pic_domainValidatin.Visible = false;
                    pic_domainValidated.Visible = true;

                   
                    tableLayout_NsfGrid.Enabled = true;
                    panel_SelectAll.Enabled = true;

                    btn_Next.Enabled = true;

                    btn_ValidateDomain.Enabled = false;
                    lbl_changedomain_Name.Visible = true;
                    if (PrinoVex.Gadgets.Util.IsFullVersion())
                    {
                        AddFolder_btn.Enabled = true;
                    }
                }
                else
                {
                    // A failed domain disables the grid, the select-all panel and Next until a
                    // domain passes.
                    if (m_bIsValidDomain == false)
                    {
                        lbl_DomainValidate.ForeColor = Color.Red;
                        lbl_DomainValidate.Text = "Invalid domain name";
                        lbl_DomainValidate.Visible = true;
                        pic_domainValidatin.Visible = true;
                        pic_domainValidated.Visible = false;

                        pic_domainValidatin.Visible = false;
                        tableLayout_NsfGrid.Enabled = false;
                        panel_SelectAll.Enabled = false;

                        btn_Next.Enabled = false;
                        btn_ValidateDomain.Enabled = true;
                        lbl_changedomain_Name.Visible = false;
                    }
                }
                Cursor = Cursors.Default;
            }//EOM try

            catch (Exception ex)
            {
                m_objLogFile.Error("BulkMigrationUsrCntrl class : btn_ValidateDomain_Click() : " + ex.Message);
                m_objLogFile.Error("BulkMigrationUsrCntrl class : btn_ValidateDomain_Click() : " + ex.StackTrace);
            }
        }

        //Checks whether the host name of the given service can be resolved.
        private bool CheckInternetConnection()
        {
            // Only resolves the host name of the GoogleAddress setting through DNS; no connection
            // is opened. A missing or malformed setting makes the Uri constructor throw, which
            // also returns false.
            try
            {
                System.Net.Dns.GetHostEntry(new Uri(ConfigurationManager.AppSettings["GoogleAddress"]).Host);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// First tries a ping with a 2000 ms timeout and returns whether it succeeded. If Send
        /// throws, for example because the text is not a resolvable host name, it falls back to an
        /// HTTP GET of the same URL. A page containing the ServerError setting's text means no such
        /// domain: the user is alerted and false is returned. Any other response gives true, and
        /// any web error gives false. m_iCheckCount counts the calls.
        /// </summary>
        private bool CheckDomain(string p_strUrl)
        {
            try
            {

                m_iCheckCount++;
                using (Ping ping = new Ping())
                {
                    PingReply objPingReply;

                    try
                    {
                        objPingReply = ping.Send(p_strUrl, 2000);

                        if (objPingReply == null)
                            return false;

                        return objPingReply.Status == IPStatus.Success;

                    }
                    catch (Exception ex)
                    {

                        string strNoMatch = ConfigurationManager.AppSettings.Get("ServerError");
                        string strResponse;

                        try
                        {

                            System.Net.HttpWebRequest objRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(p_strUrl);

                            System.Net.HttpWebResponse objResponse = (System.Net.HttpWebResponse)objRequest.GetResponse();
                            System.IO.StreamReader objReader = new System.IO.StreamReader(objResponse.GetResponseStream(), Encoding.UTF8);
                            strResponse = objReader.ReadToEnd();
                            // The ServerError text marks the service's page for an unknown domain;
                            // a successful HTTP response alone does not prove the domain exists.
                            if (strResponse.Contains(strNoMatch))
                            {
                                Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Incorrect domain name,please enter the domain name again",
                                    Choice.OK, IconType.INFORMATION);
                                objReader.Close();
                                return false;
                            }
                            objReader.Close();

                            // Release the response object resources.
                            objResponse.Close();

                            return true;
                        }
                        catch (Exception exUrl)
                        {
                            return false;
                        }
                    }
                    

                }

            }
            catch (Exception ex)
            {
                m_objLogFile.Error("BulkMigrationUsrCntrl class : CheckDomain() : " + ex.Message);
                m_objLogFile.Error("BulkMigrationUsrCntrl class : CheckDomain() : " + ex.StackTrace);
                return false;
            }

        }

        private void NSfGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {

                if (e.ColumnIndex == 2)
                {

                    string strPassword = NSfGridView[e.ColumnIndex, e.RowIndex].Value as string;

                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("BulkMigrationUsrCntrl class : NSfGridView_CellContentClick() : " + ex.Message);
                m_objLogFile.Error("BulkMigrationUsrCntrl class : NSfGridView_CellContentClick() : " + ex.StackTrace);
            }
            
           
        }

        private void NSfGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Paints the password cell's background, border, selection and focus but not its
                // content foreground, then draws one asterisk per character over it. For example,
                // "pw1" is drawn as "***". Setting Handled stops the grid's default painting,
                // which would show the plain text. Header cells (row -1) are skipped.
                if (e.ColumnIndex == 2 && e.RowIndex >= 0)
                {
                    e.Paint(e.CellBounds,
                    DataGridViewPaintParts.ContentBackground |
                    DataGridViewPaintParts.SelectionBackground | DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.Focus);

                    Graphics objGraphics =
                        e.Graphics;

                    string strPassword;
                    try
                    {
                        strPassword = (string)e.Value;
                    }
                    catch (Exception excp)
                    {
                        m_objLogFile.Error("BulkMigrationUsrCntrl class : NSfGridView_CellPainting() : Inner : " + excp.Message);
                        m_objLogFile.Error("BulkMigrationUsrCntrl class : NSfGridView_CellPainting() : Inner : " + excp.StackTrace);
                        return;
                    }
                    string strMaskedPassword = "";


                    for (int indx = 0; indx < strPassword.Length; indx++)
                    {
                        strMaskedPassword +=  "*";     
                    }

                    objGraphics.DrawString(strMaskedPassword, this.Font, new SolidBrush(Color.Black), e.CellBounds);
                    e.Handled = true;
                }
             }
            catch (Exception ex)
            {
                m_objLogFile.Error("BulkMigrationUsrCntrl class : NSfGridView_CellPainting() : " + ex.Message);
                m_objLogFile.Error("BulkMigrationUsrCntrl class : NSfGridView_CellPainting() : " + ex.StackTrace);
            }
            
        }

        private void NSfGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void txtDomainName_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Unlocks and clears the domain box and clears the valid flag, so the domain must be
        /// validated again; the grid and Next stay enabled as they were.
        /// </summary>
        private void lbl_changedomain_Name_Click(object sender, EventArgs e)
        {
            txtDomainName.Enabled = true;
            txtDomainName.Clear();
            btn_ValidateDomain.Enabled = true;
            m_bIsValidDomain = false;
            lbl_DomainValidate.Visible = false;
            pic_domainValidated.Visible = false;
        }

        private void lbl_DomainValidate_Click(object sender, EventArgs e)
        {

        }

        private void NSfGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses the same TextBox editing control across text columns, so the
            // password flag must be turned off again for other columns or mailbox names would be
            // masked while typed.
            int columnIndex = NSfGridView.CurrentCell.ColumnIndex;

            //When the current editing cell is being shown
            TextBox editingTextBox = e.Control as TextBox;

            if (editingTextBox == null)
                return;

            if (columnIndex == 2)
            {               
                editingTextBox.UseSystemPasswordChar = true;
            }
            else
            {
                editingTextBox.UseSystemPasswordChar = false;
            }

        }

        private void NSfGridView_CellContentClick_1(object sender, DataGridViewCellEventArgs e)
        {

        }


        #endregion

        /// <summary>
        /// The grid's status image, read as this class's calls write it (Image.FromFile(StartupPath + "\\Images\\Error.png")):
        /// Mono's GDI+ opens files natively, where MONO_IOMAP does not turn '\' into '/', so the path is turned here.
        /// </summary>
        private static class Image
        {
            /// <summary>
            /// Because this nested class is named Image, every unqualified Image.FromFile call in
            /// this class binds here instead of to System.Drawing.Image. On Windows the separator
            /// is already '\', so the path passes through unchanged.
            /// </summary>
            public static System.Drawing.Image FromFile(string p_strPath)
            {
                return System.Drawing.Image.FromFile(p_strPath.Replace('\\', Path.DirectorySeparatorChar));
            }
        }

        /// <summary>
        /// Clears bit 0x02000000 from the window style; WinForms reads these parameters when it
        /// creates the control's window handle.
        /// </summary>
        protected override CreateParams CreateParams
        {
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style = cp.Style & ~0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Standard designer disposal: components owns designer-created parts, and those are
        /// disposed only on an explicit Dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }//EOM

      
    }
}
