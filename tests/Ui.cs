using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The forms, the registry and the settings are shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EyeVisionCheck.Tests
{
    /// <summary>Drives FormMain as a user does: shown as Program.Main shows it, clicked, its dialogs answered.</summary>
    static class Ui
    {
        public static FormMain Show()
        {
            FormMain form = new FormMain();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>A control or menu item that FormMain keeps private.</summary>
        public static T Find<T>(FormMain form, string name)
        {
            return (T)typeof(FormMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Runs the action, answers every message box it shows, and gives back their messages.</summary>
        /// <remarks>Under Mono a message box is a MessageBoxForm, its text kept in msgbox_text.</remarks>
        public static List<string> Answering(DialogResult answer, Action action)
        {
            List<string> messages = new List<string>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        box.DialogResult = answer;
                    }
                };
                timer.Start();
                action();
            }
            return messages;
        }
    }
}
