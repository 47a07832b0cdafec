/*
 * Dialog that asks for a hosted domain name, checks it over the network and, on success, writes an
 * encrypted copy of the name into the application's config file. The Validate and OK buttons run
 * the same chain of checks, in the same order: a DNS lookup of the configured GoogleAddress host
 * to confirm connectivity, a forbidden-character test, an empty test, and then DomainCheck on the
 * URL GoogleAddress + "/a/" + domain + "/". OK additionally encrypts the name with TripleDES under
 * a key derived from the static key field and stores it as "Releam". It also points
 * ConnectionString at the local Access database and closes the form. Results are kept in static
 * fields that outlive the dialog instance.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using PrinoVex;
using PrinoVex.Gadgets;


namespace LotusToCloud
{
    public partial class DomainNameValidationForm : Form
    {
        #region *********** Controls ***********

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel FirstPanel;
        private System.Windows.Forms.Panel BottomPanel;
        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_Help;
        private System.Windows.Forms.Label lbl_DomainName;
        private System.Windows.Forms.Panel SecondPanel;
        public System.Windows.Forms.TextBox DomainNameTxtBox;
        public System.Windows.Forms.PictureBox ValidatingPictureBox;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Button btn_Validate;
        private System.Windows.Forms.Label label2;

        #endregion

        #region *********** Variables ***********

        /// <summary>
        /// Overwritten by every DomainCheck call from either button, so it reflects only the latest
        /// check.
        /// </summary>
        public static bool isDomainNameValid = false;
        /// <summary>
        /// Incremented once at the start of each DomainCheck call.
        /// </summary>
        public static int checkcount = 0;
        /// <summary>
        /// Assigned only when OK succeeds, with the text exactly as typed.
        /// </summary>
        public static string domainName = null;
        public static string EncryptedKey = null;
        /// <summary>
        /// Base64 TripleDES ciphertext of domainName, or null if encryption failed.
        /// </summary>
        public static string encyDomainName = null;
        public static string DecryptedPlainText = null;

        /// <summary>
        /// Secret fed to EncodePasswordWithKey. With hashing on, its MD5 digest becomes the
        /// TripleDES key. Changing it changes every value produced afterwards, and values already
        /// saved under "Releam" will no longer match newly encrypted ones.
        /// </summary>
        public static string key = "<encryption-key>";
        private string isFirst = null;
        MainForm m_MainForm = null;
        

        #endregion

        #region *********** Constructor ***********

        public DomainNameValidationForm()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region *********** Event Handling ***********

        private void lbl_DomainValidate_Click(object sender, EventArgs e)
        {


        }


        /// <summary>
        /// Hides the progress image and leaves OK enabled. OK can therefore be pressed without
        /// Validate first, because it runs the full check itself.
        /// </summary>
        private void DomainNameValidationForm_Load(object sender, EventArgs e)
        {
            Application.DoEvents();
            DomainNameTxtBox.Focus();
            DomainNameTxtBox.Focus();
            ValidatingPictureBox.Visible = false;
            btn_Ok.Enabled = true;
            
        }

        #endregion

        #region *********** Events Calling method ***********

        private void btn_Validate_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows the progress image and pumps the message loop so the image paints before
                // the blocking network calls below.
                ValidatingPictureBox.Visible = true;
                Application.DoEvents();

                // Connectivity is checked first. Without it, DomainCheck would fail and wrongly
                // report the name as incorrect.
                bool isconnected = InternetConnectionCheck();

                if (isconnected == false)
                {
                    
                    Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Please check your Internet Connection.", Choice.OK, IconType.ERROR);
                    ValidatingPictureBox.Visible = false;
                    return;
                }

                // The character test runs before the empty test. An empty string passes it (it has
                // no forbidden character and no edge hyphen), so the empty test below is what
                // catches it.
                bool hasValidCharacters = InavlidCharactersIndomainNameCheck(DomainNameTxtBox.Text);

                if (hasValidCharacters == false)
                {

                    Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Domain name contain invalid characters.Please enter valid domain name.", Choice.OK, IconType.INFORMATION);
                    // A rejected name is cleared so the user types a fresh one.
                    DomainNameTxtBox.Text = "";
                    ValidatingPictureBox.Visible = false;
                    return;
                }

                if (DomainNameTxtBox.Text == "")
                {
                    ValidatingPictureBox.Visible = false;
                    Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Please enter domain name.", Choice.OK, IconType.INFORMATION);
                    return;
                }

                // For a domain "example.com" the URL is GoogleAddress + "/a/example.com/". Trim
                // can only strip whitespace at the start of the configured address, since the URL
                // ends in "/" and spaces in the domain were already rejected.
                string strUrl = ConfigurationManager.AppSettings["GoogleAddress"] + "/a/" + DomainNameTxtBox.Text + "/";
                strUrl = strUrl.Trim();

                isDomainNameValid = DomainCheck(strUrl);

                if (isDomainNameValid == true)
                {
                    // Locks the checked name and the Validate button so the name cannot be edited
                    // afterwards. OK still repeats every check.
                    DomainNameTxtBox.ReadOnly = true;
                    btn_Validate.Enabled = false;

                    ValidatingPictureBox.Visible = false;

                    Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Domain name validated.", Choice.OK, IconType.INFORMATION);
                    

                    btn_Ok.Enabled = true;
                    // Moves focus to OK so Enter continues the flow.
                    this.ActiveControl = btn_Ok;

                }

            }
            catch (Exception ex)
            {
                BulkMigrationUsrCntrl.m_objLogFile.Error("DomainNameValidationForm class : btn_Validate_Click() : " + ex.Message);
                BulkMigrationUsrCntrl.m_objLogFile.Error("DomainNameValidationForm class : btn_Validate_Click() : " + ex.StackTrace);
            }
        }

        #endregion

        #region *********** Performing Domain check operation ***********

        /// <summary>
        /// Returns true if a ping to the string succeeds. If the ping throws, it instead returns
        /// true when an HTTP GET of the URL succeeds and the body lacks the configured ServerError
        /// text. Every failure in that fallback shows its own alert and returns false. The callers
        /// add no message of their own on false.
        /// </summary>
        private bool DomainCheck(string p_strUrl)
        {
            try
            {
                checkcount++;
                System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
                try
                {
                    // Uses a 2000 ms timeout. A reply with a non-success status, such as a
                    // timeout, returns false at once; only an exception leads to the HTTP
                    // fallback.
                    System.Net.NetworkInformation.PingReply reply = ping.Send(p_strUrl, 2000);

                    if (reply == null)
                        return false;

                    return (reply.Status == System.Net.NetworkInformation.IPStatus.Success);
                }
                catch (Exception)
                {
                    try
                    {
                        // A response containing this configured text is treated as an unknown
                        // domain.
                        string strNoMatch = System.Configuration.ConfigurationManager.AppSettings.Get("ServerError");

                        string strResponse;
                        HttpWebRequest objRequest = (HttpWebRequest)WebRequest.Create(p_strUrl);


                        // HttpWebRequest throws WebException for error status codes and
                        // unreachable hosts. That lands in the inner catch and yields false with
                        // an alert.
                        HttpWebResponse objResponse = (HttpWebResponse)objRequest.GetResponse();

                        System.IO.Stream objResponseStream = objResponse.GetResponseStream();
                        System.IO.StreamReader objReader = new System.IO.StreamReader(objResponseStream, Encoding.UTF8);
                        strResponse = objReader.ReadToEnd();

                        // If the ServerError setting is missing, strNoMatch is null and Contains
                        // throws ArgumentNullException. That exception is also caught below, so
                        // every name is then rejected.
                        if (strResponse.Contains(strNoMatch))
                        {
                            ValidatingPictureBox.Visible = false;
                            Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Incorrect domain name, please enter the domain name again.", Choice.OK, IconType.INFORMATION);
                            objReader.Close();
                            return false;
                        }

                        objReader.Close();
                        objResponse.Close();
                        return true;

                    }
                    // handling exception
                    catch (Exception ex)
                    {
                        ValidatingPictureBox.Visible = false;
                        Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Incorrect domain name,please enter the domain name again", Choice.OK, IconType.INFORMATION);
                        return false;
                    }
                }

            }
            catch (Exception ex)
            {

                BulkMigrationUsrCntrl.m_objLogFile.Error("BulkMigrationUsrCntrl class : CheckDomain() : " + ex.Message);
                BulkMigrationUsrCntrl.m_objLogFile.Error("BulkMigrationUsrCntrl class : CheckDomain() : " + ex.StackTrace);
                return false;
            }
        }

        #endregion

        #region *********** Background Worker method ***********

        

        /// <summary>
        /// Resolving the host part of GoogleAddress serves as the connectivity test. Any exception
        /// reads as offline, including a missing or malformed setting, because new Uri(null) or a
        /// bad string throws.
        /// </summary>
        private bool InternetConnectionCheck()
        {
            try
            {
                Application.DoEvents();
                System.Net.Dns.GetHostEntry(new Uri(ConfigurationManager.AppSettings["GoogleAddress"]).Host);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Despite its name, returns true when the name is acceptable: none of the listed
        /// characters and no hyphen at either end. For example, "my-site.com" passes, "my_site.com"
        /// fails on the underscore, and "-site.com" fails on the leading hyphen. Letters, digits,
        /// dots, inner hyphens and any character not listed all pass.
        /// </summary>
        private bool InavlidCharactersIndomainNameCheck(string p_strDomainName)
        {
            try
            {
                if (p_strDomainName.Contains(" ") || p_strDomainName.Contains("<") || p_strDomainName.Contains(">") || p_strDomainName.Contains("@")
                   || p_strDomainName.Contains("#") || p_strDomainName.Contains("$") || p_strDomainName.Contains("%") || p_strDomainName.Contains("&")
                    || p_strDomainName.Contains("*") || p_strDomainName.Contains("(") || p_strDomainName.Contains(")") || p_strDomainName.Contains("_")
                    || p_strDomainName.Contains("^") || p_strDomainName.Contains("/") || p_strDomainName.Contains("\\") || p_strDomainName.Contains("`")
                    || p_strDomainName.Contains("~") || p_strDomainName.Contains(",") || p_strDomainName.Contains("[") || p_strDomainName.Contains("]")
                    || p_strDomainName.Contains("{") || p_strDomainName.Contains("}") || p_strDomainName.Contains("+") || p_strDomainName.Contains("=")
                    || p_strDomainName.Contains("!") || p_strDomainName.Contains("\"") || p_strDomainName.Contains("?") || p_strDomainName.Contains("£")
                    || p_strDomainName.Contains("ç") || p_strDomainName.Contains("°") || p_strDomainName.Contains("§") || p_strDomainName.Contains(":")
                    || p_strDomainName.Contains(";"))
                {
                    return false;
                }
                if (p_strDomainName.StartsWith("-"))
                {
                    return false;
                }
                if (p_strDomainName.EndsWith("-"))
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Reached on a null argument, since Contains then throws. The name is treated as
                // invalid.
                BulkMigrationUsrCntrl.m_objLogFile.Error("BulkMigrationUsrCntrl class -> InavlidCharactersIndomainNameCheck() : " + ex.Message);
                BulkMigrationUsrCntrl.m_objLogFile.Error("BulkMigrationUsrCntrl class -> InavlidCharactersIndomainNameCheck() : " + ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Encrypts the UTF-8 bytes of the text with TripleDES in ECB mode with PKCS7 padding and
        /// returns Base64. With useHashing, the key is the 16-byte MD5 digest of key, a length
        /// TripleDES accepts. Without it, the raw UTF-8 bytes of key must form a valid 16- or
        /// 24-byte TripleDES key, or setting Key throws. Errors are logged and give null.
        /// </summary>
        public static string EncodePasswordWithKey(string originalPassword, bool useHashing)
        {
            try
            {

                byte[] tdesKey;
                byte[] results;
                byte[] originalPass = System.Text.Encoding.UTF8.GetBytes(originalPassword);



                if (useHashing)
                {
                    MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                    tdesKey = md5.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));
                    md5.Clear();
                }

                else
                {
                    tdesKey = UTF8Encoding.UTF8.GetBytes(key);
                }

                TripleDESCryptoServiceProvider provider = new TripleDESCryptoServiceProvider();
                provider.Key = tdesKey;
                provider.Mode = CipherMode.ECB;
                // PKCS7 pads to 8-byte blocks. A 10-byte name such as "abcdef.com" pads to 16
                // bytes, and its 16-byte ciphertext encodes to 24 Base64 characters. In ECB mode
                // the same name and key always give the same output.
                provider.Padding = PaddingMode.PKCS7;
                ICryptoTransform crypttransform = provider.CreateEncryptor();
                results = crypttransform.TransformFinalBlock(originalPass, 0, originalPass.Length);
                provider.Clear();


                //return result
                return Convert.ToBase64String(results, 0, results.Length);
            }
            catch (Exception ex)
            {
                BulkMigrationUsrCntrl.m_objLogFile.Error("BulkMigrationUsrCntrl class -> EncodePasswordWithKey() : " + ex.Message);
                BulkMigrationUsrCntrl.m_objLogFile.Error("BulkMigrationUsrCntrl class -> EncodePasswordWithKey() : " + ex.StackTrace);
                return null;
            }
        }



        #endregion

        #region *********** Events Calling method ***********

        /// <summary>
        /// Repeats the Validate checks on its own, so a name already validated is checked again.
        /// The name is stored and the dialog closed only when this run succeeds.
        /// </summary>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            try
            {

                Application.DoEvents();

                bool isconnected = InternetConnectionCheck();

                if (isconnected == false)
                {

                    Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Please check your Internet Connection.", Choice.OK, IconType.ERROR);
                    return;
                }

                bool hasValidCharacters = InavlidCharactersIndomainNameCheck(DomainNameTxtBox.Text);

                if (hasValidCharacters == false)
                {

                    Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Domain name contain invalid characters.Please enter valid domain name.", Choice.OK, IconType.INFORMATION);
                    DomainNameTxtBox.Text = "";
                    return;
                }

                if (DomainNameTxtBox.Text == "")
                {
                    Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Please enter domain name.", Choice.OK, IconType.INFORMATION);
                    return;
                }

                string strUrl = ConfigurationManager.AppSettings["GoogleAddress"] + "/a/" + DomainNameTxtBox.Text + "/";
                strUrl = strUrl.Trim();

                isDomainNameValid = DomainCheck(strUrl);

                if (isDomainNameValid == true)
                {
                    DomainNameTxtBox.ReadOnly = true;

                    Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Domain name validated.", Choice.OK, IconType.INFORMATION);
                    domainName = DomainNameTxtBox.Text;
                    // A null result, from a failed encryption, is still passed to the config
                    // below.
                    encyDomainName = EncodePasswordWithKey(domainName, true);


                    Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                    config.AppSettings.Settings.Add("Releam", encyDomainName);

                    // The database path is Application.StartupPath + "\Database\appy.mdb",
                    // rewritten on every successful OK. ConnectionString must already exist in
                    // appSettings. Otherwise the indexer returns null, the assignment throws, and
                    // the error is logged with nothing saved.
                    string strDatabasePath = Application.StartupPath + @"\Database\appy.mdb";
                    config.AppSettings.Settings["ConnectionString"].Value = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strDatabasePath;

                    // Save writes the changes to the executable's config file. RefreshSection
                    // makes later AppSettings reads load the new values instead of the cached
                    // ones.
                    config.Save(ConfigurationSaveMode.Modified);
                    ConfigurationManager.RefreshSection("appSettings");
                    // Mono's RefreshSection does nothing: drop its cached configuration so that AppSettings reads the saved file
                    object configSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null);
                    configSystem?.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance)?.SetValue(configSystem, null);
                    // The dialog closes only on success. On any failed check it stays open for
                    // another attempt.
                    this.Hide();
                    Close();
                }

            }
            catch (Exception ex)
            {
                BulkMigrationUsrCntrl.m_objLogFile.Error("DomainNameValidationForm class : btn_Validate_Click() : " + ex.Message);
                BulkMigrationUsrCntrl.m_objLogFile.Error("DomainNameValidationForm class : btn_Validate_Click() : " + ex.StackTrace);
            }
        }

        #endregion


        /// <summary>
        /// Application.Exit ends the whole program, not just this dialog. Answering No leaves the
        /// dialog open unchanged.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            try
            {

                if (Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Are you sure,you want to exit ?", Choice.YESNO, IconType.INFORMATION) == DialogResult.No)
                {
                    return;
                }

                Application.Exit();
            }

            catch (Exception ex)
            {
                BulkMigrationUsrCntrl.m_objLogFile.Error("StatusReport class : btnCancel_Click() : " + ex.Message);
                BulkMigrationUsrCntrl.m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
        }

        private void DomainNameValidationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Shows a fixed help message and changes no state.
        /// </summary>
        private void btn_Help_Click(object sender, EventArgs e)
        {
            Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "This is a domain name validation form. Please enter the domain name and validate it.", Choice.OK, IconType.INFORMATION);
        }

        /// <summary>
        /// Same confirm-then-exit behaviour as btn_Cancel_Click.
        /// </summary>
        private void btn_Cancel_Click_1(object sender, EventArgs e)
        {
            try
            {

                if (Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Are you sure,you want to exit ?", Choice.YESNO, IconType.INFORMATION) == DialogResult.No)
                {
                    return;
                }

                Application.Exit();
            }

            catch (Exception ex)
            {
                BulkMigrationUsrCntrl.m_objLogFile.Error("StatusReport class : btnCancel_Click() : " + ex.Message);
                BulkMigrationUsrCntrl.m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
        }
        

       
    }


}
