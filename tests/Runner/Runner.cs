using System;
using System.Reflection;
using System.Windows.Forms;

// Test helper: `Runner.exe Program.exe switches…` runs Program.exe's Main in this process, so the
// program reads the same switches from the command line. Each message box that the program shows
// is written to the standard output as one line, "MessageBox: text" with \n for each line break,
// and closed, so no test waits on one. With RUNNER_CLICK=name, once a window shows a button of
// that name, the text of the window's boxes is written as "Control: name=text" lines and the
// button is clicked, as a user would; RUNNER_SET=name=text first types text into a box. A dialog
// that the program opens then is written as "Dialog: type title" and answered with its OK button,
// or closed where it has none.
static class Runner
{
    [STAThread]
    static int Main(string[] args)
    {
        Assembly program = Assembly.LoadFrom(args[0]);
        string click = Environment.GetEnvironmentVariable("RUNNER_CLICK");
        string set = Environment.GetEnvironmentVariable("RUNNER_SET");
        Form mainForm = null;
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += delegate
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType().Name == "MessageBoxForm")
                {
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    string message = (string)(text != null ? text.GetValue(form) : form.Text);
                    Console.WriteLine("MessageBox: " + message.Replace("\r", "").Replace("\n", "\\n"));
                    form.Close();
                    break;
                }
                if (mainForm == null && form.Visible)
                    mainForm = form;
                else if (form != mainForm && form.Visible && form.Modal)
                {
                    // A dialog of the program's: OK where it has one, else it is closed.
                    Console.WriteLine("Dialog: " + form.GetType().Name + " " + form.Text);
                    if (form.AcceptButton != null)
                        form.AcceptButton.PerformClick();
                    else
                        form.Close();
                    break;
                }
                Control[] buttons = click == null ? new Control[0] : form.Controls.Find(click, true);
                if (buttons.Length > 0 && form.Visible && buttons[0] is Button button)
                {
                    click = null;
                    if (set != null)
                        form.Controls.Find(set.Split('=')[0], true)[0].Text = set.Substring(set.IndexOf('=') + 1);
                    foreach (Control box in form.Controls)
                        if (box is TextBoxBase)
                            Console.WriteLine("Control: " + box.Name + "=" + box.Text);
                    // Clicked after this tick, so that the timer goes on answering dialogs meanwhile.
                    form.BeginInvoke((Action)delegate
                    {
                        button.PerformClick();
                        if (!form.IsDisposed)
                            form.Close();
                    });
                    break;
                }
            }
            Console.Out.Flush();
        };
        timer.Start();
        MethodInfo main = program.EntryPoint;
        object result = main.Invoke(null, main.GetParameters().Length == 0 ? null : new object[] { new string[0] });
        Console.Out.Flush();
        return result is int code ? code : 0;
    }
}
