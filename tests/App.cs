using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BelroRix;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Runs the program as its user starts it (Program.Main) on a UI thread of its own, once for
    /// the whole run, and lets tests act on its windows from that thread.
    /// </summary>
    public static class App
    {
        static Thread UiThread;

        public static Stubs.Device Device
        {
            get { return (Stubs.Device)Windows.Devices.Bluetooth.BleRadio.Devices.First(d => d is Stubs.Device); }
        }

        public static LoginForm Login
        {
            get
            {
                if (UiThread == null)
                {
                    UiThread = new Thread(Program.Main) { IsBackground = true };
                    UiThread.SetApartmentState(ApartmentState.STA);
                    UiThread.Start();
                    // Under Mono the handle exists a moment before the form knows its thread; an Invoke in
                    // that moment would run on this thread and start the search timer where no one pumps it.
                    WaitUntil(() => Program.LOGINFORM != null && Program.LOGINFORM.IsHandleCreated && Program.LOGINFORM.InvokeRequired);
                    // The runner ends by unloading this domain, which aborts the UI thread wherever it
                    // is, even mid-paint, and can hang the finalizers: end its message loop first.
                    AppDomain.CurrentDomain.DomainUnload += (sender, e) =>
                    {
                        Program.LOGINFORM.BeginInvoke((Action)Application.Exit);
                        UiThread.Join(10000);
                    };
                    WaitUntil(() => (bool)Program.LOGINFORM.Invoke((Func<bool>)(() => Program.LOGINFORM.Visible && Program.LOGINFORM.SearchButton.CanSelect)));
                }
                return Program.LOGINFORM;
            }
        }

        public static T Ui<T>(Func<T> f)
        {
            return (T)Login.Invoke(f);
        }

        public static void Ui(Action a)
        {
            Login.Invoke(a);
        }

        public static void WaitUntil(Func<bool> condition, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end) throw new TimeoutException("condition not met");
                Thread.Sleep(50);
            }
        }

        public static Protocol Protocol(BluetoothClass bluetooth)
        {
            return (Protocol)typeof(BluetoothClass).GetField("PROTOCOL", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(bluetooth);
        }

        /// <summary>Searches and returns the login list's row of the named device.</summary>
        public static ListViewItem Find(string name)
        {
            if (!Ui(() => Login.SearchButton.Enabled)) new Protocol().MakeCloseConnect();
            Ui(() => Login.SearchButton.PerformClick());
            ListViewItem row = null;
            WaitUntil(() => (row = Ui(() => Login.BluetoothView.Items.Cast<ListViewItem>().FirstOrDefault(i => i.SubItems[1].Text == name))) != null);
            return row;
        }

        /// <summary>
        /// Connects to the device stand-in unless its window is open and loaded, and returns the
        /// device window.
        /// </summary>
        public static Obtatix.MainForm Connected()
        {
            if (Ui(() => Obtatix.ModuleClass.MAINFORM == null || !Obtatix.ModuleClass.MAINFORM.Visible))
            {
                Connect("HC-1042");
                WaitUntil(() => Ui(() => Obtatix.ModuleClass.MAINFORM != null && Obtatix.ModuleClass.MAINFORM.StatusLabel.Text == "Показания загружены"
                    && Obtatix.ModuleClass.MAINFORM.SetDateTimeButton.Enabled));
            }
            return Obtatix.ModuleClass.MAINFORM;
        }

        /// <summary>Waits for a message box, closes it and returns its text.</summary>
        public static string Message(bool close = true)
        {
            string text = null;
            WaitUntil(() => (text = Ui(() =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                if (box == null) return null;
                string t = (string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box);
                if (close) box.Close();
                return t;
            })) != null);
            return text;
        }

        /// <summary>Opens the pages that hold the control, as the user does before using it.</summary>
        public static void Show(Control control)
        {
            Ui(() =>
            {
                for (Control c = control; c != null; c = c.Parent)
                    if (c is TabPage) ((TabControl)c.Parent).SelectedTab = (TabPage)c;
            });
        }

        static System.Collections.Generic.IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }

        /// <summary>
        /// Waits for the open editor, lets the test fill its inputs (text boxes, combo boxes and
        /// date pickers in the order they were added) and presses its save button.
        /// </summary>
        public static void Edit(Action<TextBox[], ComboBox[], DateTimePicker[]> fill)
        {
            WaitUntil(() => Ui(() => Obtatix.ModuleClass.EditDataFrom != null));
            Ui(() =>
            {
                Form editor = Obtatix.ModuleClass.EditDataFrom;
                var controls = All(editor).ToList();
                try
                {
                    fill(controls.OfType<TextBox>().ToArray(), controls.OfType<ComboBox>().ToArray(), controls.OfType<DateTimePicker>().ToArray());
                }
                catch
                {
                    editor.Close();
                    throw;
                }
                Click(controls.OfType<Button>().First(b => b.Text == "Внести изменения"));
            });
        }

        /// <summary>
        /// Presses a button without waiting for its handler, which may show a modal message box.
        /// </summary>
        public static void Click(Button button)
        {
            Login.BeginInvoke((Action)(() => button.PerformClick()));
        }

        /// <summary>
        /// Waits for the open file dialog, types the path as the file name and presses its open
        /// or save button.
        /// </summary>
        public static void ChooseFile(string path)
        {
            Form dialog = null;
            WaitUntil(() => (dialog = Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().FullName.Contains("DialogForm")))) != null);
            Ui(() =>
            {
                var controls = All(dialog).ToList();
                controls.OfType<ComboBox>().First(c => c.Name == "fileNameComboBox" || c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Click(controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save" || b.Text == "Открыть" || b.Text == "Сохранить"));
            });
        }

        /// <summary>A button of a form, found by its name.</summary>
        public static Button Button(Control form, string name)
        {
            return Part<Button>(form, name);
        }

        /// <summary>A control of a form, found by its type and name.</summary>
        public static T Part<T>(Control form, string name) where T : Control
        {
            return Ui(() => All(form).OfType<T>().First(b => b.Name == name));
        }

        /// <summary>Closes the open editor as its Cancel button does.</summary>
        public static void CancelEdit()
        {
            Ui(() => { if (Obtatix.ModuleClass.EditDataFrom != null) Obtatix.ModuleClass.EditDataFrom.Close(); });
        }

        /// <summary>Rows of a list view: name column and value column.</summary>
        public static System.Collections.Generic.List<string[]> Rows(ListView view, int name = 1, int value = 2)
        {
            return Ui(() => view.Items.Cast<ListViewItem>().Select(i => new[] { i.SubItems[name].Text, i.SubItems[value].Text, i.Group == null ? "" : i.Group.Header }).ToList());
        }

        /// <summary>Waits for a question box and answers it.</summary>
        public static string Answer(DialogResult answer)
        {
            string text = Message(false);
            Ui(() => Application.OpenForms.Cast<Form>().First(f => f.GetType().Name.Contains("MessageBox")).DialogResult = answer);
            return text;
        }

        /// <summary>The device window's status line.</summary>
        public static string Status()
        {
            return Ui(() => Obtatix.ModuleClass.MAINFORM.StatusLabel.Text);
        }

        /// <summary>The requests the device took since the given count.</summary>
        public static System.Collections.Generic.List<Tuple<ushort, byte, byte[]>> RequestsSince(int count)
        {
            lock (Device.Requests) return Device.Requests.Skip(count).ToList();
        }

        /// <summary>Chooses the named device in the list and presses Connect.</summary>
        public static void Connect(string name)
        {
            ListViewItem row = Find(name);
            Ui(() => { row.Selected = true; Login.ConnectButton.PerformClick(); });
        }
    }
}
