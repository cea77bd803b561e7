using System;
using System.Reflection;
using System.Windows.Forms;

// Test helper: `Runner.exe Program.exe switches…` runs Program.exe's Main in this process, so the
// program reads the same switches from the command line. Each message box that the program shows
// is written to the standard output as one line, "MessageBox: text" with \n for each line break,
// and closed, so no test waits on one. With RUNNER_CLICK=name, once a window shows a button of
// that name, the text of the window's boxes is written as "Control: name=text" lines and the
// button is clicked, as a user would.
static class Runner
{
    [STAThread]
    static int Main(string[] args)
    {
        Assembly program = Assembly.LoadFrom(args[0]);
        string click = Environment.GetEnvironmentVariable("RUNNER_CLICK");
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
                Control[] buttons = click == null ? new Control[0] : form.Controls.Find(click, true);
                if (buttons.Length > 0 && form.Visible && buttons[0] is Button button)
                {
                    click = null;
                    foreach (Control box in form.Controls)
                        if (box is TextBoxBase)
                            Console.WriteLine("Control: " + box.Name + "=" + box.Text);
                    button.PerformClick();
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
