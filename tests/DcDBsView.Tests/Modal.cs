using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DcDBsView.Tests
{
    // Answers the modal forms that open while it is alive: a message box gets `answer` and its
    // text is kept in Messages; any other modal form is handed to `fill` from its own message loop.
    public sealed class Modal : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        private readonly HashSet<Form> handled = new HashSet<Form>();
        private readonly Timer timer = new Timer();
        private readonly Action<Form> fill;
        private readonly DialogResult answer;

        public Modal(Action<Form> fill = null, DialogResult answer = DialogResult.Yes)
        {
            this.fill = fill;
            this.answer = answer;
            timer.Interval = 50;
            timer.Tick += Tick;
            timer.Start();
        }

        private void Tick(object sender, EventArgs e)
        {
            List<Form> forms = new List<Form>();
            foreach (Form form in Application.OpenForms) forms.Add(form);
            foreach (Form form in forms)
            {
                if (!form.Modal || !form.Visible || !handled.Add(form)) continue;
                System.Reflection.FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(form));
                    form.DialogResult = answer;
                }
                else if (fill != null) form.BeginInvoke(fill, form);
            }
        }

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
