using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ChatGPT.Tests
{
    /// <summary>
    /// Each test starts from an empty Software\ChatGPT key, as on a first run; the user's own values
    /// are put back afterwards.
    /// </summary>
    public class Ui : IDisposable
    {
        private Dictionary<string, object> Saved = new Dictionary<string, object>();
        protected List<string> Messages = new List<string>();
        protected MainForm Main;
        private Exception Failure;

        public Ui()
        {
            foreach (string Name in Settings.Key.GetValueNames()) { Saved[Name] = Settings.Key.GetValue(Name); Settings.Key.DeleteValue(Name); }
        }

        public void Dispose()
        {
            // A request left running by a failed test would keep the test host alive.
            Main?.RequestThread?.Abort();
            Main?.Dispose();
            foreach (string Name in Settings.Key.GetValueNames()) Settings.Key.DeleteValue(Name);
            foreach (var Value in Saved) Settings.Key.SetValue(Value.Key, Value.Value);
        }

        /// <summary>
        /// Opens the main window the way Program.Main does.
        /// </summary>
        protected void Start()
        {
            Main = new MainForm();
            Main.Show();
        }

        protected static T Find<T>(Control Root, string Name) where T : Control
        {
            return (T)Root.Controls.Find(Name, true)[0];
        }

        /// <summary>
        /// Clicks the named control; every message box that opens meanwhile is read into Messages
        /// and closed, and the first other dialog is handed to OnDialog, then closed; what OnDialog
        /// throws is thrown here.
        /// </summary>
        protected void Click(Control Root, string Name, Action<Form> OnDialog = null)
        {
            using (Answer(OnDialog)) Find<Button>(Root, Name).PerformClick();
            Exception Thrown = Failure;
            Failure = null;
            if (Thrown != null) ExceptionDispatchInfo.Capture(Thrown).Throw();
        }

        protected IDisposable Answer(Action<Form> OnDialog = null)
        {
            Timer Timer = new Timer { Interval = 50 };
            Timer.Tick += (s, e) =>
            {
                foreach (Form Form in Application.OpenForms.Cast<Form>().Where(Form => Form.Visible && !(Form is MainForm)).ToList())
                {
                    FieldInfo Text = Form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (Text != null && Form.Tag == null)
                    {
                        Form.Tag = true;
                        Messages.Add((string)Text.GetValue(Form));
                        Form.BeginInvoke(new Action(Form.Close));
                    }
                    else if (Text == null && OnDialog != null)
                    {
                        Action<Form> Handler = OnDialog;
                        OnDialog = null;
                        try { Handler(Form); }
                        catch (Exception E) { Failure = E; }
                        finally { Form.Close(); }
                    }
                }
            };
            Timer.Start();
            return Timer;
        }
    }
}
