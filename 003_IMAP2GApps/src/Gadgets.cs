using System.Windows.Forms;

namespace PrinoVex.Gadgets
{
    /// <summary>
    /// Buttons of an alert.
    /// </summary>
    public enum Choice
    {
        OK,
        YESNO
    }

    /// <summary>
    /// Icon of an alert.
    /// </summary>
    public enum IconType
    {
        ERROR,
        INFORMATION,
        QUESTION
    }

    /// <summary>
    /// The maker's common helpers: alerts and the edition check.
    /// </summary>
    public static class Util
    {
        /// <summary>
        /// Shows a message box titled with the company and product, with the buttons and icon asked for.
        /// </summary>
        public static DialogResult ShowAlert(string companyName, string productName, string message, Choice choice, IconType icon)
        {
            MessageBoxButtons buttons = choice == Choice.YESNO ? MessageBoxButtons.YesNo : MessageBoxButtons.OK;
            MessageBoxIcon boxIcon = icon == IconType.ERROR ? MessageBoxIcon.Error
                : icon == IconType.QUESTION ? MessageBoxIcon.Question : MessageBoxIcon.Information;
            return MessageBox.Show(message, companyName + " " + productName, buttons, boxIcon);
        }

        /// <summary>
        /// Whether a licence key for the full version is installed. None is issued with this build:
        /// the program runs as the demo edition.
        /// </summary>
        public static bool IsFullVersion()
        {
            return false;
        }
    }
}
