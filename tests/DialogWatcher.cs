using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Answers what a program shows while a test runs, so no test waits on a window: each message
    /// box is recorded and closed; any other modal dialog is recorded and handed to Answer, or else
    /// given FileName (in a file dialog) and its OK button, or closed where it has none. It watches
    /// on a timer of the thread that created it, which ticks inside the dialogs' own loops.
    /// </summary>
    public sealed class DialogWatcher : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        public readonly List<string> Dialogs = new List<string>();
        /// <summary>Handles a dialog itself when it returns true.</summary>
        public Func<Form, bool> Answer;
        public string FileName;
        public Action<string> Report = delegate { };
        private readonly Timer timer = new Timer { Interval = 100 };
        private readonly HashSet<Form> answering = new HashSet<Form>();

        public DialogWatcher()
        {
            timer.Tick += Tick;
            timer.Start();
        }

        private void Tick(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Visible)
                    continue;
                if (form.GetType().Name == "MessageBoxForm")
                {
                    System.Reflection.FieldInfo text = form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    string message = (string)(text != null ? text.GetValue(form) : form.Text);
                    Messages.Add(message);
                    Report("MessageBox: " + message.Replace("\r", "").Replace("\n", "\\n"));
                    form.Close();
                    return;
                }
                if (!form.Modal)
                    continue;
                if (answering.Contains(form))
                    continue;
                answering.Add(form);
                Dialogs.Add(form.GetType().Name + " " + form.Text);
                Report("Dialog: " + form.GetType().Name + " " + form.Text);
                // Answered after this tick, so that the watcher goes on answering what the answer
                // opens in turn (an overwrite question, say).
                form.BeginInvoke((Action)delegate
                {
                    if (Answer != null && Answer(form))
                        return;
                    ComboBox fileName = Find<ComboBox>(form, c => c.DropDownStyle == ComboBoxStyle.DropDown);
                    if (fileName != null && FileName != null)
                        fileName.Text = FileName;
                    if (form.AcceptButton != null)
                        form.AcceptButton.PerformClick();
                    else
                        form.Close();
                });
                return;
            }
        }

        public static T Find<T>(Control parent, Func<T, bool> match) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                if (child is T found && match(found))
                    return found;
                T inner = Find(child, match);
                if (inner != null)
                    return inner;
            }
            return null;
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
