using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace keys2xinput_gui.Tests
{
    /// <summary>
    /// Drives the program's windows as a user would: starts the main window as Program does, clicks
    /// its buttons and answers the modal windows (dialogs, message boxes) that a step opens.
    /// </summary>
    public static class Ui
    {
        private const BindingFlags ANY = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static MainForm Start()
        {
            MainForm form = new MainForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Field<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, ANY);
                if (f != null)
                    return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static object Call(object o, string method, params object[] args)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, ANY);
                if (m != null)
                    return m.Invoke(o, args);
            }
            throw new MissingMethodException(o.GetType().Name, method);
        }

        public static void Click(object o, string button)
        {
            Field<Button>(o, button).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Pumps the window's messages until the condition holds or the time is up.</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 15000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return true;
        }

        public static UCBase Page(MainForm form)
        {
            return Field<UCBase>(form, "current_page");
        }

        /// <summary>
        /// Runs the step; each window it opens is handed to the next answer, which fills it in and
        /// closes it. Returns the texts of the windows answered.
        /// </summary>
        public static List<string> Modal(Action step, params Action<Form>[] answers)
        {
            List<string> seen = new List<string>();
            HashSet<Form> before = new HashSet<Form>();
            foreach (Form f in Application.OpenForms)
                before.Add(f);
            int next = 0;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        if (before.Contains(f) || !f.Visible || next >= answers.Length)
                            continue;
                        before.Add(f);
                        seen.Add(Texts(f));
                        // Answered after this tick, so that windows the answer opens get ticks too.
                        Action<Form> answer = answers[next++];
                        Form window = f;
                        window.BeginInvoke((MethodInvoker)(() => answer(window)));
                        break;
                    }
                };
                timer.Start();
                step();
                Application.DoEvents();
            }
            return seen;
        }

        public static Action<Form> Answer(DialogResult result, Action<Form> fill = null)
        {
            return f =>
            {
                fill?.Invoke(f);
                f.DialogResult = result;
            };
        }

        /// <summary>The key dialog, answered as if the key was pressed.</summary>
        public static Action<Form> Bind(byte key, string name)
        {
            return Answer(DialogResult.OK, f =>
            {
                ((DialogChangeBind)f).newKey = key;
                ((DialogChangeBind)f).newKeyString = name;
            });
        }

        private static string Texts(Control c)
        {
            // A message box draws its text itself.
            FieldInfo message = c.GetType().GetField("msgbox_text", ANY);
            string s = c.Text + (message != null ? "\n" + message.GetValue(c) : "");
            foreach (Control child in c.Controls)
                s += "\n" + Texts(child);
            return s;
        }
    }
}
