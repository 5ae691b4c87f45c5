using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Valvito.CommonLogic;
using Valvito.CommonLogic.BusinessObjects;
using Valvito.User;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Valvito.Tests
{
    /// <summary>
    /// Drives FormUser through its own handlers and controls, as the user's clicks do.
    /// </summary>
    internal sealed class FormDriver : IDisposable
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        public readonly FormUser Form = new FormUser();

        public T Get<T>(string field) => (T)typeof(FormUser).GetField(field, Private).GetValue(Form);

        public void Click(string handler) =>
            typeof(FormUser).GetMethod(handler, Private).Invoke(Form, new object[] { null, EventArgs.Empty });

        public CheckedListBox Tasks => Get<CheckedListBox>("listBoxTasks");
        public ListBox Plans => Get<ListBox>("listBoxPlans");
        public string LogText => Get<RichTextBox>("rTextBoxProjLog").Text;

        /// <summary>Checks precondition and goal by ID, every competence, and picks the strategy.</summary>
        public void Choose(int pre, int goal, string strategy)
        {
            Check(Get<CheckedListBox>("listBoxPred"), pre);
            Check(Get<CheckedListBox>("listBoxPost"), goal);
            Click("btnSelectAllCompetences_Click");
            Get<ComboBox>("selectALGcombo").SelectedItem = strategy;
        }

        public static void Check(CheckedListBox list, int id) =>
            list.SetItemChecked(list.Items.Cast<Condition>().ToList().FindIndex(c => c.ID == id), true);

        /// <summary>
        /// Clicks a task of the tasks list. An expert's dialog it opens gets the given answer, Cancel
        /// by default; returns whether a dialog opened.
        /// </summary>
        public bool ClickTask(int index, DialogResult answer = DialogResult.Cancel, decimal cost = 0, decimal time = 0) =>
            Answering(() =>
            {
                ExpertForm dialog = Application.OpenForms.OfType<ExpertForm>().FirstOrDefault();
                if (dialog != null)
                    Answer(dialog, answer, cost, time);
                return dialog != null;
            }, () =>
            {
                Tasks.SelectedIndex = index;
                Tasks.SetItemChecked(index, !Tasks.GetItemChecked(index));
            });

        /// <summary>
        /// Opens a base through Файл → Открыть, typing its path into the file dialog that Mono's
        /// Windows Forms shows.
        /// </summary>
        public void Open(string path) =>
            Answering(() =>
            {
                OpenFileDialog dialog = Get<OpenFileDialog>("opnFileDialog");
                Button open = (Button)typeof(FileDialog).GetField("openSaveButton", Private).GetValue(dialog);
                if (!open.Visible)
                    return false;
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog)).Text = path;
                open.PerformClick();
                return true;
            }, () => Click("OpnFileMenuItem_Click"));

        /// <summary>Runs the action while a timer tries to answer the dialog it shows; returns whether one was answered.</summary>
        private static bool Answering(Func<bool> answer, Action action)
        {
            bool shown = false;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    if (!shown && answer())
                    {
                        timer.Stop();
                        shown = true;
                    }
                };
                timer.Start();
                action();
            }
            return shown;
        }

        /// <summary>Puts the values into the dialog's fields, then presses OK or Cancel.</summary>
        public static void Answer(ExpertForm dialog, DialogResult answer, decimal cost, decimal time)
        {
            ((NumericUpDown)typeof(ExpertForm).GetField("numCost", Private).GetValue(dialog)).Value = cost;
            ((NumericUpDown)typeof(ExpertForm).GetField("numTime", Private).GetValue(dialog)).Value = time;
            string button = answer == DialogResult.OK ? "btnOK" : "btnCancel";
            ((Button)typeof(ExpertForm).GetField(button, Private).GetValue(dialog)).PerformClick();
        }

        public void Dispose() => Form.Dispose();
    }
}
