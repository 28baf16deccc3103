using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TALNETRA;
using Xunit;

// Every test drives one window and the one device stand-in, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TALNETRA.Tests
{
    /// <summary>
    /// Drives Form1 as a user would: its private handlers are called as the controls call them,
    /// and modal message boxes are answered by a timer.
    /// </summary>
    sealed class Ui : IDisposable
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>The port of the device stand-in (stubs/device/with-device.sh).</summary>
        public static readonly string Port = Environment.GetEnvironmentVariable("DEVICE_PORT") ?? "/dev/ttyUSB0";

        public readonly Form1 Form = new Form1();

        static Ui()
        {
            // The register tests log to the Desktop folder, which Windows always has.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
        }

        public Ui()
        {
            Form.Show();
            Application.DoEvents();
        }

        public T Get<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, Private).GetValue(Form);
        }

        public TextBox Box(string name)
        {
            return Get<TextBox>(name);
        }

        public SerialInterface Adapter
        {
            get { return Get<SerialInterface>("adapter"); }
        }

        public Motor Motor
        {
            get { return Get<Motor>("motor"); }
        }

        public string Status
        {
            get { return Box("StatusBox").Text; }
        }

        /// <summary>Calls a private method of Form1; a handler gets (sender, e).</summary>
        public object Call(string method, params object[] args)
        {
            try
            {
                return typeof(Form1).GetMethod(method, Private).Invoke(Form, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>Raises a handler as its control would, with an empty EventArgs.</summary>
        public void Click(string handler, object sender = null)
        {
            Call(handler, sender ?? Form, EventArgs.Empty);
        }

        /// <summary>
        /// Runs action, answering every modal box it shows with answer, and returns each box's
        /// caption and text. A file dialog (Mono's dialog form keeps its FileDialog in "owner")
        /// is given file and accepted.
        /// </summary>
        public List<string> Answering(DialogResult answer, Action action, string file = null)
        {
            var shown = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().ToList())
                {
                    var dialog = box.GetType().GetField("owner", Private)?.GetValue(box) as FileDialog;
                    if (dialog != null && box.DialogResult == DialogResult.None)
                    {
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog)).Text = file;
                        ((Button)typeof(FileDialog).GetField("openSaveButton", Private).GetValue(dialog)).PerformClick();
                    }
                    else if (box != Form && box.Modal && box.DialogResult == DialogResult.None)
                    {
                        shown.Add(box.Text + ": " + string.Join(" ", box.GetType()
                            .GetFields(Private).Where(f => f.FieldType == typeof(string))
                            .Select(f => f.GetValue(box))));
                        box.DialogResult = answer;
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
            return shown;
        }

        /// <summary>Picks port in the COM drop-down and presses Connect.</summary>
        public List<string> Connect(string port = null)
        {
            var combo = Get<ComboBox>("ComPortSelectionComboBox");
            Call("ComPortSelectionComboBox_DropDown", combo, EventArgs.Empty);
            port = port ?? Port;
            if (!combo.Items.Contains(port))
            {
                combo.Items.Add(port);
            }
            combo.SelectedItem = port;
            return Answering(DialogResult.OK, () => Click("ConnectButton_Click"));
        }

        /// <summary>Writes bytes to the chip through the manual I2C write panel.</summary>
        public void Write(byte address, params byte[] data)
        {
            Box("ManualI2CWriteAddrTextBox").Text = address.ToString("X2");
            Box("ManualI2CWriteDataTextBox").Text = string.Concat(data.Select(b => b.ToString("X2")));
            Click("ManualI2CWriteButton_Click");
        }

        public void Dispose()
        {
            Get<Timer>("MonitorTimer").Stop();
            Get<Timer>("CheckConnectionTimer").Stop();
            Adapter.DisconnectUSB();
            Form.Dispose();
        }
    }
}
