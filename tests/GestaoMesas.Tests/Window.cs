using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GestaoMesas.Tests
{
    /// <summary>
    /// The main window as the program starts it, on the district files in data/ copied beside the
    /// executable (under dotnet test, the test host's folder) and removed again afterwards. Each
    /// message box is answered Yes and its text kept in Messages.
    /// </summary>
    public sealed class Window : IDisposable
    {
        public static readonly string ExeDir = Path.GetDirectoryName(Application.ExecutablePath);
        public static readonly string TestDir = AppDomain.CurrentDomain.BaseDirectory;

        public readonly Inicio Form;
        public readonly List<string> Messages = new List<string>();

        private readonly List<string> copied = new List<string>();
        private readonly Timer answer = new Timer { Interval = 50 };
        private string documentsDir;
        private string previousDir;

        /// <param name="extra">More files for the executable's folder, as (name in data/, name there).</param>
        public Window(params string[] extra)
        {
            foreach (string name in new[] { "dd0.xml", "dd97.xml", "dd98.xml" }.Concat(extra))
            {
                string[] names = name.Split(':');
                string target = Path.Combine(ExeDir, names.Last());
                File.Copy(Path.Combine(TestDir, "data", names[0]), target, true);
                copied.Add(target);
            }

            answer.Tick += (s, e) => AnswerMessageBoxes();
            answer.Start();

            Form = new Inicio();
            Form.Show();
            Application.DoEvents();
        }

        public T Get<T>(string field)
        {
            return (T)typeof(Inicio).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public object Call(string method, params object[] args)
        {
            try
            {
                return typeof(Inicio).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>Runs an event handler of the window, as a click on its control does.</summary>
        public void Click(string handler)
        {
            Call(handler, Form, EventArgs.Empty);
        }

        public void Choose(string concelho, string freguesia)
        {
            Get<ComboBox>("cmbConcelho").SelectedItem = concelho;
            Get<ComboBox>("cmbFreguesia").SelectedItem = freguesia;
        }

        /// <summary>Selects the listed table with this number and activates it.</summary>
        public void SelectTable(string number)
        {
            foreach (ListViewItem item in Get<ListView>("lv_mesas").Items)
            {
                item.Selected = item.Text == number;
            }
            Click("lv_mesas_ItemActivate");
        }

        public void SelectMember(string name)
        {
            foreach (ListViewItem item in Get<ListView>("lv_membros").Items)
            {
                item.Selected = item.SubItems[2].Text == name;
            }
        }

        /// <summary>The rows of a list, each as the texts of its columns.</summary>
        public List<string[]> Rows(string listView)
        {
            return Get<ListView>(listView).Items.Cast<ListViewItem>()
                .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToList();
        }

        public void Type(string textBox, string text)
        {
            Get<TextBox>(textBox).Text = text;
        }

        /// <summary>A control that the table editor cloned, found by its name.</summary>
        public Control Clone(string name)
        {
            return Get<TabPage>("tab_edit_mesa").Controls.Find(name, true).Single();
        }

        public static XDocument Saved(string file)
        {
            return XDocument.Load(Path.Combine(ExeDir, file));
        }

        /// <summary>
        /// Makes an empty folder with the templates the current folder, where the documents are
        /// written, and returns it.
        /// </summary>
        public string DocumentsFolder()
        {
            documentsDir = Path.Combine(Path.GetTempPath(), "gestaomesas-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(documentsDir);
            foreach (string template in Directory.GetFiles(TestDir, "template_*.docx"))
            {
                File.Copy(template, Path.Combine(documentsDir, Path.GetFileName(template)));
            }
            previousDir = Environment.CurrentDirectory;
            Environment.CurrentDirectory = documentsDir;
            return documentsDir;
        }

        private void AnswerMessageBoxes()
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                Messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                box.DialogResult = DialogResult.Yes;
            }
        }

        public void Dispose()
        {
            answer.Stop();
            Form.Dispose();
            foreach (string file in copied)
            {
                File.Delete(file);
            }
            if (documentsDir != null)
            {
                Environment.CurrentDirectory = previousDir;
                Directory.Delete(documentsDir, true);
            }
        }
    }
}
