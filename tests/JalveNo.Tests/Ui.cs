using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace JalveNo.Tests
{
    /// <summary>
    /// Drives the program's own forms as a user would: while start() runs its dialogs, each step waits
    /// for the form on top that it fits, then acts on it. Message boxes are closed and their text kept.
    /// </summary>
    public static class Ui
    {
        public class Step
        {
            public Func<Form, bool> Fits;
            public Action<Form> Act;
        }

        public static readonly List<string> Messages = new List<string>();
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static Step On<T>(Action<T> act) where T : Form
        {
            return new Step { Fits = f => f is T, Act = f => act((T)f) };
        }

        /// <summary>A message box whose text holds the given text, answered with OK or another button.</summary>
        public static Step Msg(string text, DialogResult answer = DialogResult.OK)
        {
            return new Step { Fits = f => IsMessage(f) && MessageText(f).Contains(text), Act = f => f.DialogResult = answer };
        }

        public static void Run(Action start, params Step[] steps)
        {
            Messages.Clear();
            int next = 0;
            bool pending = false;
            Exception error = null;
            var clock = Stopwatch.StartNew();
            var timer = new Timer { Interval = 150 };
            timer.Tick += (s, e) =>
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.DialogResult == DialogResult.None);
                if (top == null) return;
                if (IsMessage(top) && !Messages.Contains(MessageText(top)))
                {
                    Messages.Add(MessageText(top));
                }
                if (error != null)
                {
                    top.Close();
                    return;
                }
                if (pending) return;
                if (next < steps.Length && steps[next].Fits(top))
                {
                    clock.Restart();
                    Step step = steps[next++];
                    pending = true;
                    // Posted, so that a dialog the step opens runs its own loop while this timer goes on.
                    top.BeginInvoke((Action)(() =>
                    {
                        pending = false;
                        try { step.Act(top); }
                        catch (Exception ex) { error = error ?? ex; }
                    }));
                }
                else if (clock.Elapsed.TotalSeconds > 15)
                {
                    error = new TimeoutException(string.Format("step {0} of {1} not reached; on top: {2} {3} [{4}]", next, steps.Length, top.GetType().Name, top.Text, string.Join("|", Messages)));
                }
            };
            timer.Start();
            try
            {
                start();
            }
            finally
            {
                timer.Dispose();
            }
            if (error != null) throw new Exception("UI: " + error.Message, error);
            if (next < steps.Length) throw new Exception(string.Format("UI: ended at step {0} of {1} [{2}]", next, steps.Length, string.Join("|", Messages)));
        }

        /// <summary>Shows a form modally, as the menus do.</summary>
        public static Action Show(Func<Form> make)
        {
            return () => { using (var f = make()) f.ShowDialog(); };
        }

        public static bool IsMessage(Form f)
        {
            return f.GetType().Name == "MessageBoxForm";
        }

        public static string MessageText(Form f)
        {
            return (string)f.GetType().GetField("msgbox_text", Any).GetValue(f);
        }

        /// <summary>A field of the object (walking its base types), else a control of that name.</summary>
        public static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, Any | BindingFlags.DeclaredOnly);
                if (fi != null) return (T)fi.GetValue(o);
            }
            Control[] found = ((Control)o).Controls.Find(name, true);
            return (T)(found.Length > 0 ? found[0] : (object)((Control)o).Controls.OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Name == name));
        }

        public static object Call(object o, string method, params object[] args)
        {
            for (Type t = o as Type ?? o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo mi = t.GetMethod(method, Any | BindingFlags.DeclaredOnly);
                if (mi != null) return mi.Invoke(mi.IsStatic ? null : o, args);
            }
            throw new MissingMethodException(o.GetType().Name, method);
        }

        public static void Set(Form f, string name, string text)
        {
            Get<Control>(f, name).Text = text;
        }

        public static void Click(Form f, string name)
        {
            object c = Get<object>(f, name);
            if (c is ToolStripItem item) item.PerformClick();
            else ((Button)c).PerformClick();
        }

        /// <summary>A key pressed on a control (on a form: with its KeyPreview).</summary>
        public static void Key(Control f, Keys key)
        {
            Call(f, "OnKeyDown", new KeyEventArgs(key));
        }
    }
}
