using System;
using System.Reflection;
using System.Windows.Forms;
using Tests;

// Test helper: `Runner.exe Program.exe switches…` runs Program.exe's Main in this process, so the
// program reads the same switches from the command line. A DialogWatcher answers its message
// boxes and dialogs and writes each as one line, "MessageBox: text" (with \n for each line break)
// or "Dialog: type title". With RUNNER_CLICK=name, once a window shows a button of that name, the
// text of the window's boxes is written as "Control: name=text" lines and the button is clicked,
// as a user would; RUNNER_SET=name=text first types text into a box.
static class Runner
{
    [STAThread]
    static int Main(string[] args)
    {
        Assembly program = Assembly.LoadFrom(args[0]);
        string click = Environment.GetEnvironmentVariable("RUNNER_CLICK");
        string set = Environment.GetEnvironmentVariable("RUNNER_SET");
        DialogWatcher watcher = new DialogWatcher { Report = line => { Console.WriteLine(line); Console.Out.Flush(); } };
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += delegate
        {
            foreach (Form form in Application.OpenForms)
            {
                Control[] buttons = click == null ? new Control[0] : form.Controls.Find(click, true);
                if (buttons.Length > 0 && form.Visible && buttons[0] is Button button)
                {
                    click = null;
                    if (set != null)
                        form.Controls.Find(set.Split('=')[0], true)[0].Text = set.Substring(set.IndexOf('=') + 1);
                    foreach (Control box in form.Controls)
                        if (box is TextBoxBase)
                            Console.WriteLine("Control: " + box.Name + "=" + box.Text);
                    // Clicked after this tick, so that the watcher goes on answering dialogs meanwhile.
                    form.BeginInvoke((Action)delegate
                    {
                        button.PerformClick();
                        if (!form.IsDisposed)
                            form.Close();
                    });
                    break;
                }
            }
        };
        timer.Start();
        // With RUNNER_CLOSE=ms, the program's windows are listed as "Form: title" lines after that
        // time and the main window is closed.
        string close = Environment.GetEnvironmentVariable("RUNNER_CLOSE");
        if (close != null)
        {
            Timer closer = new Timer { Interval = int.Parse(close) };
            closer.Tick += delegate
            {
                closer.Stop();
                foreach (Form form in Application.OpenForms)
                    Console.WriteLine("Form: " + form.Text);
                if (Application.OpenForms.Count > 0)
                    Application.OpenForms[0].Close();
            };
            closer.Start();
        }
        MethodInfo main = program.EntryPoint;
        object result = main.Invoke(null, main.GetParameters().Length == 0 ? null : new object[] { new string[0] });
        Console.Out.Flush();
        return result is int code ? code : 0;
    }
}
