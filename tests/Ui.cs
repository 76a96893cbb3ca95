using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace AnaCps.Tests
{
    /// <summary>
    /// Runs FormMain as Program does, reaches its private parts by name, and answers its dialogs.
    /// </summary>
    static class Ui
    {
        public static readonly String SettingFile = AppDomain.CurrentDomain.BaseDirectory + "Setting.ini";
        public const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// Shows a new FormMain with the given Setting.ini lines; none means no Setting.ini.
        /// </summary>
        public static FormMain Start(params String[] settings)
        {
            File.Delete(SettingFile);
            if (settings.Length > 0)
            {
                File.WriteAllLines(SettingFile, new[] { "[Config]" }.Concat(settings));
            }
            FormMain form = new FormMain();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Get<T>(object owner, String name)
        {
            return (T)owner.GetType().GetField(name, Any).GetValue(owner);
        }

        public static void Set(object owner, String name, object value)
        {
            owner.GetType().GetField(name, Any).SetValue(owner, value);
        }

        public static void Call(object owner, String name)
        {
            owner.GetType().GetMethod(name, Any).Invoke(owner, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Types text into a grid cell and leaves it, so that CellEndEdit runs as for a user.
        /// </summary>
        public static void Edit(FormMain form, int row, int column, String text)
        {
            DataGridView grid = Get<DataGridView>(form, "dGV");
            grid.CurrentCell = grid[column, row];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
            grid.CurrentCell = null;
        }

        /// <summary>
        /// Runs action while every dialog it opens, but for the progress window, is met by answer
        /// (closed when answer is null). Returns the dialogs' messages, or their titles.
        /// </summary>
        public static List<String> Dialogs(Action action, Action<Form> answer = null)
        {
            List<String> seen = new List<String>();
            HashSet<Form> met = new HashSet<Form>();
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!(form is FormMain) && !(form is Frm_Progress) && form.Visible && met.Add(form))
                    {
                        FieldInfo text = form.GetType().GetField("msgbox_text", Any);
                        seen.Add(text != null ? (String)text.GetValue(form) : form.Text);
                        if (answer != null)
                        {
                            answer(form);
                        }
                        else
                        {
                            form.Close();
                        }
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return seen;
        }

        public static void Yes(Form form)
        {
            form.DialogResult = DialogResult.Yes;
        }
    }
}
