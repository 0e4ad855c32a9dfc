using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Renamerator.Tests
{
    /// <summary>
    /// Shows a mainForm on a folder, as the program does, and works its controls and menus.
    /// </summary>
    sealed class MainFormDriver : IDisposable
    {
        public const string SettingsKey = @"Software\Valmeren\Renamerator";

        public readonly mainForm Form;
        readonly string _folder;
        bool _shown;

        /// <summary>
        /// The test host's first argument is no folder, so mainForm lists the working folder.
        /// </summary>
        public MainFormDriver(string folder)
        {
            _folder = folder;
            Environment.CurrentDirectory = folder;
            Form = new mainForm();
            Form.Shown += delegate { _shown = true; };
            Form.Show();
            PumpUntil(() => _shown);
        }

        public static void ClearSettings()
        {
            Registry.CurrentUser.DeleteSubKeyTree(SettingsKey, false);
        }

        public static void PumpUntil(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                if (watch.Elapsed > TimeSpan.FromSeconds(10))
                    throw new TimeoutException();
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        public T Control<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true)[0];
        }

        public ToolStripMenuItem Menu(string name)
        {
            return Find(Form.MainMenuStrip.Items, name);
        }

        static ToolStripMenuItem Find(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripItem item in items)
            {
                ToolStripMenuItem menuItem = item as ToolStripMenuItem;
                if (menuItem == null)
                    continue;
                if (menuItem.Name == name)
                    return menuItem;
                ToolStripMenuItem found = Find(menuItem.DropDownItems, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>An item that mainForm adds itself, by its text.</summary>
        public ToolStripMenuItem MenuItem(string parentName, string text)
        {
            foreach (ToolStripItem item in Menu(parentName).DropDownItems)
                if (item.Text == text)
                    return (ToolStripMenuItem)item;
            return null;
        }

        public string Pattern
        {
            get { return Control<TextBox>("textRegexPattern").Text; }
            set { Control<TextBox>("textRegexPattern").Text = value; }
        }

        public string Replacement
        {
            get { return Control<TextBox>("textRegexReplace").Text; }
            set { Control<TextBox>("textRegexReplace").Text = value; }
        }

        public List<string> Column(string gridName)
        {
            List<string> values = new List<string>();
            foreach (DataGridViewRow row in Control<DataGridView>(gridName).Rows)
                values.Add(Convert.ToString(row.Cells[0].Value));
            return values;
        }

        /// <summary>The preview grid's text for each file, by the source grid's file names.</summary>
        public Dictionary<string, string> Preview()
        {
            List<string> sources = Column("dataGridViewSource");
            List<string> previews = Column("dataGridViewPreview");
            Dictionary<string, string> byName = new Dictionary<string, string>();
            for (int i = 0; i < sources.Count; i++)
                byName[sources[i]] = previews[i];
            return byName;
        }

        /// <summary>Raises a control's event through its protected On... method, as Windows Forms does.</summary>
        public static void Raise(Control control, string method, EventArgs args)
        {
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { args });
        }

        /// <summary>Drops a file or folder on the window, as Explorer does.</summary>
        public void Drop(string path)
        {
            DataObject data = new DataObject(DataFormats.FileDrop, new[] { path });
            Raise(Form, "OnDragDrop", new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        /// <summary>
        /// Answers the next modal dialog of that type once it is up: answer sets its fields, then
        /// the dialog closes with OK.
        /// </summary>
        public static void AnswerDialog<T>(Action<T> answer) where T : Form
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    T dialog = open as T;
                    if (dialog != null && dialog.Visible)
                    {
                        timer.Stop();
                        answer(dialog);
                        dialog.DialogResult = DialogResult.OK;
                        return;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>Closes the form, which keeps the settings, and stops its folder watcher.</summary>
        public void Dispose()
        {
            FieldInfo watcher = typeof(mainForm).GetField("_watcher", BindingFlags.Instance | BindingFlags.NonPublic);
            ((FileSystemWatcher)watcher.GetValue(Form)).EnableRaisingEvents = false;
            Form.Close();
            Form.Dispose();
            Application.DoEvents();
        }

        /// <summary>A small JPEG whose EXIF block holds the DateTime property (tag 306).</summary>
        public static byte[] JpegWithDateTime(string dateTime)
        {
            MemoryStream jpeg = new MemoryStream();
            using (Bitmap bitmap = new Bitmap(8, 8))
                bitmap.Save(jpeg, ImageFormat.Jpeg);
            byte[] image = jpeg.ToArray();

            // A little-endian TIFF header, then IFD0 with one ASCII entry whose text follows it.
            byte[] text = Encoding.ASCII.GetBytes(dateTime + "\0");
            byte[] tiff = Mp3Bytes.Join(Encoding.ASCII.GetBytes("II"), BitConverter.GetBytes((ushort)42), BitConverter.GetBytes(8),
                BitConverter.GetBytes((ushort)1), BitConverter.GetBytes((ushort)306), BitConverter.GetBytes((ushort)2),
                BitConverter.GetBytes(text.Length), BitConverter.GetBytes(26), BitConverter.GetBytes(0), text);
            byte[] app1 = Mp3Bytes.Join(Encoding.ASCII.GetBytes("Exif\0\0"), tiff);
            int length = app1.Length + 2;
            byte[] rest = new byte[image.Length - 2];
            Array.Copy(image, 2, rest, 0, rest.Length);
            return Mp3Bytes.Join(new byte[] { 0xFF, 0xD8, 0xFF, 0xE1, (byte)(length >> 8), (byte)length }, app1, rest);
        }
    }
}
