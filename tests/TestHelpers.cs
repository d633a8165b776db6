using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace AT.Workflow.Tests
{
    /// <summary>
    /// What the test classes share: reaching the forms' private members, walking a control tree, and answering
    /// the dialogs (Mono's file dialogs, message boxes) an action shows.
    /// </summary>
    internal static class TestHelpers
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>The value of the field of owner named name, or of its property when it has no such field.</summary>
        internal static T Field<T>(object owner, string name)
        {
            FieldInfo field = owner.GetType().GetField(name, All);
            return (T)(field != null ? field.GetValue(owner) : owner.GetType().GetProperty(name, All).GetValue(owner));
        }

        internal static void Set(object owner, string name, object value)
        {
            owner.GetType().GetField(name, All).SetValue(owner, value);
        }

        /// <summary>Calls the method named name that takes as many arguments as given: of owner, or the static one when owner is a Type.</summary>
        internal static object Call(object owner, string name, params object[] args)
        {
            Type type = owner as Type ?? owner.GetType();
            return type.GetMethods(All | BindingFlags.Static).First(m => m.Name == name && m.GetParameters().Length == args.Length)
                .Invoke(owner is Type ? null : owner, args);
        }

        /// <summary>The controls under parent at any depth, each before its own children.</summary>
        internal static IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in Descendants(c)) yield return d;
            }
        }

        /// <summary>Runs action while a timer answers the dialogs it shows (see AnswerFileDialog), the file dialogs with files in turn.</summary>
        internal static void AnsweringDialogs(Action action, params string[] files)
        {
            var answers = new Queue<string>(files);
            var timer = new Timer { Interval = 1500 };
            timer.Tick += (s, e) => AnswerFileDialog(answers);
            timer.Start();
            try { action(); }
            finally { timer.Stop(); }
        }

        /// <summary>
        /// Types the next file name into Mono's file dialog (or picks the next folder in its folder dialog), when one is
        /// showing, and presses its Open, Save or OK button; closes a message box (such as FormDefectView's MessageBox.Show).
        /// </summary>
        internal static void AnswerFileDialog(Queue<string> answers)
        {
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().FullName.Contains("CommonDialog") || f.GetType().FullName.Contains("MessageBox"));
            if (dialog == null || !dialog.GetType().FullName.Contains("CommonDialog"))
            {
                dialog?.Close();
                return;
            }
            if (answers.Count == 0)
                return;
            object owner = dialog.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
            string button = owner is SaveFileDialog ? "Save" : "Open";
            if (owner is FolderBrowserDialog folders)
            {
                folders.SelectedPath = answers.Dequeue();
                button = "OK";
            }
            else
                Descendants(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = answers.Dequeue();
            Descendants(dialog).OfType<Button>().First(b => b.Text == button).PerformClick();
        }
    }
}
