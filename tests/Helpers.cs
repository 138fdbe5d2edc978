using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using Timer = System.Windows.Forms.Timer;
using Xunit;

// Form2 reads ./evsarexconfig.xml from the working folder, so tests that change it run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EvsaRex.Tests
{
    static class Helpers
    {
        /// <summary>Reads a private field, such as one of Form2's controls.</summary>
        public static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);

        /// <summary>Calls a private method of Form2, such as a click handler.</summary>
        public static void Click(Form2 form, string handler) =>
            typeof(Form2).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

        /// <summary>A new empty folder under the system's temp folder.</summary>
        public static string NewFolder()
        {
            string path = Path.Combine(Path.GetTempPath(), "evsarex-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>A file of the device stand-ins, such as "127.0.0.11_U144/settings.xml".</summary>
        public static string Stub(string file) =>
            Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/devices", file));

        /// <summary>A stand-in file as XML, or null for no file.</summary>
        public static XElement Load(string file) => file == null ? null : XElement.Load(Stub(file));

        /// <summary>Form2 shown in a new working folder that holds an evsarexconfig.xml with this save folder.</summary>
        public static Form2 ShowForm2(string saveFolder)
        {
            string work = NewFolder();
            File.WriteAllText(Path.Combine(work, "evsarexconfig.xml"),
                $"<evsarex_config><save_folder_path>{saveFolder}</save_folder_path><start_ip>127.0.0.10</start_ip></evsarex_config>");
            Directory.SetCurrentDirectory(work);
            var form = new Form2();
            form.Show();
            return form;
        }

        /// <summary>
        /// Runs a read as the window does: its awaits come back to this thread through a WinForms
        /// synchronization context, whose messages are handled until the read is done.
        /// </summary>
        public static void Wait(Func<Task> read)
        {
            SynchronizationContext previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            try
            {
                Task task = read();
                while (!task.IsCompleted)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                task.GetAwaiter().GetResult();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        static Timer answering;

        /// <summary>
        /// Answers, in order, the modal dialogs that the code opens next, as a user would: a path is
        /// typed into a file dialog's name box and opened, null cancels, any other word clicks the
        /// button of that text. Returns the captions of the dialogs answered.
        /// </summary>
        public static List<string> AnswerDialogs(params string[] answers)
        {
            answering?.Stop();
            var captions = new List<string>();
            var left = new Queue<string>(answers);
            var answered = new HashSet<Form>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && !answered.Contains(f));
                if (dialog == null) return;
                answered.Add(dialog);
                captions.Add(dialog.Text);
                string answer = left.Dequeue();
                if (left.Count == 0) timer.Stop();
                if (answer != null && answer.Contains("/"))
                {
                    dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = answer;
                    answer = "Open";
                }
                dialog.Controls.OfType<Button>().First(b => b.Text == (answer ?? "Cancel")).PerformClick();
            };
            timer.Start();
            answering = timer;
            return captions;
        }
    }
}
