using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrateTro;
using BrateTro.irisDb.model;
using BrateTro.irisDb.service.sqliteImpl;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// What the tests share: answering the program's message boxes, finding controls by name,
    /// and a logged-in operator.
    /// </summary>
    public static class UiHelper
    {
        /// <summary>
        /// Runs action; every message box it opens is answered with answer and its text is returned.
        /// </summary>
        public static List<string> Answering(Action action, DialogResult answer = DialogResult.OK)
        {
            var texts = new List<string>();
            var boxes = new List<Form>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.GetType().FullName.Contains("MessageBox") || !f.Visible) continue;
                    // Mono's message box draws its text itself, from a private field.
                    var text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    texts.Add((text == null ? "" : text.GetValue(f)) + f.Text);
                    f.DialogResult = answer;
                    boxes.Add(f);
                }
            };
            timer.Start();
            try { action(); }
            finally
            {
                timer.Stop();
                timer.Dispose();
                // Disposed here, not by the finalizer, which fails on a box that has an owner.
                boxes.ForEach(b => b.Dispose());
            }
            return texts;
        }

        public static IEnumerable<Control> AllControls(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (Control d in AllControls(c)) yield return d;
            }
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Logs the first administrator in, as FormLogin does, so FormLogin.user is set.
        /// </summary>
        public static User Admin()
        {
            var user = new UserService_SqliteImpl().login(new User { UserId = "admin", Password = "123456" });
            FormLogin.user = user;
            return user;
        }
    }
}
