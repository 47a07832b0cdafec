/*
 * Help side panel of the main window: it shows a bold title over body text, and UpdateHelpPanel
 * refills both from the XML help file whose path it is given.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace LotusToCloud
{
    /// <summary>
    /// The help panel of the main window: shows the help file of the current step
    /// (XML\*.xml: a Help element with a Title and a Text).
    /// </summary>
    public class HelpPanel : UserControl
    {
        public static log4net.ILog m_objLogFile = log4net.LogManager.GetLogger("HelpPanel");
        private Label lblTitle;
        private Label lblText;

        public HelpPanel()
        {
            lblText = new Label();
            lblText.Dock = DockStyle.Fill;
            lblText.Padding = new Padding(8);
            lblTitle = new Label();
            lblTitle.Dock = DockStyle.Top;
            lblTitle.Height = 40;
            lblTitle.Padding = new Padding(8, 8, 8, 0);
            lblTitle.Font = new Font(Font, FontStyle.Bold);
            // The Fill text is added before the Top title, so the title docks first and the text
            // takes only the space below it.
            Controls.Add(lblText);
            Controls.Add(lblTitle);
            BackColor = Color.AliceBlue;
        }

        public void UpdateHelpPanel(string p_strXmlPath)
        {
            try
            {
                XmlDocument objHelpDoc = new XmlDocument();
                objHelpDoc.Load(p_strXmlPath);
                // A missing node makes SelectSingleNode return null and InnerText throw; the catch
                // logs it, and a missing Text still leaves the new Title on show.
                lblTitle.Text = objHelpDoc.SelectSingleNode("/Help/Title").InnerText.Trim();
                lblText.Text = objHelpDoc.SelectSingleNode("/Help/Text").InnerText.Trim();
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("HelpPanel class -> UpdateHelpPanel() : " + ex.Message);
            }
        }
    }
}
