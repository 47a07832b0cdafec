using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ExpressMigrator.Tests
{
    /// <summary>
    /// Answers the program's modal windows (alerts, prompts) while a test drives a screen: every 100 ms the newest
    /// open window that the test did not open itself is handed to the answer, which may fill it and close it.
    /// The texts of the alerts that were closed are kept in Seen.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        private readonly Timer m_timer = new Timer { Interval = 100 };
        private readonly HashSet<Form> m_known;
        public readonly List<string> Seen = new List<string>();

        public Dialogs(Func<Form, DialogResult> answer)
        {
            m_known = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            m_timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => !m_known.Contains(f) && f.Modal);
                if (dialog == null)
                {
                    return;
                }
                // Mono's message box paints its text itself: it is kept in a field, not in a control
                System.Reflection.FieldInfo message = dialog.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                Seen.Add(message != null ? (string)message.GetValue(dialog) : string.Join(" ", dialog.Controls.Cast<Control>().Select(c => c.Text)));
                dialog.DialogResult = answer(dialog);
            };
            m_timer.Start();
        }

        /// <summary>
        /// Answers every alert with the same button.
        /// </summary>
        public static Dialogs Answer(DialogResult result)
        {
            return new Dialogs(f => result);
        }

        public void Dispose()
        {
            m_timer.Dispose();
        }
    }
}
