/*
 * Each test drives a real mainForm through MainFormDriver on a fresh temp folder, then checks the
 * grids, the text boxes, the menus, the files on disk and the registry. The constructor wipes the
 * settings key before every test, so each form opens with default options, and Dispose deletes the
 * folder afterwards. The settings key, the process's current directory (which the driver sets) and
 * the single Windows Forms message loop are shared by all tests. That is why the assembly
 * attribute turns off parallel runs. The private Sorted helper orders names ordinally, so asserts
 * do not depend on culture or on the order the grid or the disk returns.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using About_Box;
using Registry_Lib;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Renamerator.Tests
{
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own empty folder.
        /// </summary>
        readonly TempFolder _folder = new TempFolder();

        public MainFormTests()
        {
            // The false argument makes the delete a no-op when the key is absent, as it is on the
            // first run.
            MainFormDriver.ClearSettings();
        }

        public void Dispose()
        {
            // This runs after the test's using block has closed the form, so the form no longer
            // lists the folder when it is deleted.
            _folder.Dispose();
        }

        /// <summary>
        /// Each file holds its own name in ASCII, so files with different names also differ in
        /// length.
        /// </summary>
        void WriteFiles(params string[] names)
        {
            foreach (string name in names)
                _folder.Write(name, Encoding.ASCII.GetBytes(name));
        }

        [Fact]
        public void Preview_shows_the_new_names_and_leaves_the_files_alone()
        {
            WriteFiles("Report.TXT", "notes.txt", "image.png");
            using (MainFormDriver driver = new MainFormDriver(_folder.Path))
            {
                // The ordinal sort puts "Report.TXT" first because 'R' (0x52) comes before every
                // lowercase letter.
                Assert.Equal(new[] { "Report.TXT", "image.png", "notes.txt" }, Sorted(driver.Column("dataGridViewSource")));

                driver.Pattern = @"\.txt$";
                driver.Replacement = ".text";
                // Settings start cleared, so one click turns case-insensitive matching on; without
                // it \.txt$ would miss "Report.TXT".
                driver.Menu("ignoreCaseToolStripMenuItem").PerformClick();
                driver.Control<Button>("buttonPreview").PerformClick();

                Dictionary<string, string> preview = driver.Preview();
                Assert.Equal("Report.text", preview["Report.TXT"]);
                Assert.Equal("notes.text", preview["notes.txt"]);
                Assert.Equal("image.png", preview["image.png"]);
                // Preview only fills the second grid; the original upper-case name must still
                // exist on disk.
                Assert.True(File.Exists(Path.Combine(_folder.Path, "Report.TXT")));
            }
        }

        [Fact]
        public void Execute_Rename_renames_the_files_on_disk_and_lists_them_again()
        {
            WriteFiles("a.txt", "b.txt");
            using (MainFormDriver driver = new MainFormDriver(_folder.Path))
            {
                driver.Pattern = "^(.)";
                driver.Replacement = "new_$1";
                driver.Menu("executeRenameToolStripMenuItem").PerformClick();

                // Sorted with true strips the folder from the full paths; "^(.)" captures the
                // first letter, so "a.txt" becomes "new_a.txt".
                Assert.Equal(new[] { "new_a.txt", "new_b.txt" }, Sorted(Directory.GetFiles(_folder.Path, "*", SearchOption.TopDirectoryOnly), true));
                Assert.Equal(new[] { "new_a.txt", "new_b.txt" }, Sorted(driver.Column("dataGridViewSource")));
                // After a rename the list is reloaded, and every preview cell is empty.
                Assert.Equal(new[] { "", "" }, driver.Column("dataGridViewPreview").ToArray());
            }
        }

        [Fact]
        public void A_rename_onto_a_taken_name_reports_in_its_cell_and_the_rest_go_on()
        {
            // "a.dat" already exists, so renaming a.txt to a.dat must fail, while b.txt to b.dat
            // has no rival.
            WriteFiles("a.txt", "b.txt", "a.dat");
            using (MainFormDriver driver = new MainFormDriver(_folder.Path))
            {
                driver.Pattern = @"^([ab])\.txt$";
                driver.Replacement = "$1.dat";
                driver.Menu("executeRenameToolStripMenuItem").PerformClick();
                // The watcher reports b.txt's rename within a second and reloads the list.
                Stopwatch watch = Stopwatch.StartNew();
                // The wait is fixed at two seconds, not a condition, so the watcher's reload has
                // time to land before the asserts.
                MainFormDriver.PumpUntil(() => watch.Elapsed > TimeSpan.FromSeconds(2));

                Assert.Equal(new[] { "a.dat", "a.txt", "b.dat" }, Sorted(Directory.GetFiles(_folder.Path), true));
                Dictionary<string, string> preview = driver.Preview();
                Assert.Equal(new[] { "a.dat", "a.txt", "b.dat" }, Sorted(preview.Keys));
                // The failure text is left in the preview cell of the file that kept its name.
                Assert.Contains("exists", preview["a.txt"]);
                Assert.Equal("", preview["b.dat"]);
            }
        }

        [Fact]
        public void Cancel_stops_the_batch()
        {
            WriteFiles("a.txt", "b.txt");
            using (MainFormDriver driver = new MainFormDriver(_folder.Path))
            {
                Button cancel = driver.Control<Button>("buttonCancel");
                driver.Pattern = "^";
                driver.Replacement = "x";
                // BeginInvoke only queues the click, so it runs when the batch started on the next
                // line pumps messages. The asserts below show it lands before either file becomes
                // "xa.txt" or "xb.txt".
                driver.Form.BeginInvoke(new Action(() => cancel.PerformClick()));
                driver.Menu("executeRenameToolStripMenuItem").PerformClick();

                Assert.Equal(new[] { "a.txt", "b.txt" }, Sorted(Directory.GetFiles(_folder.Path), true));
                // Once the batch is over, the Cancel button is disabled again.
                Assert.False(cancel.Enabled);
            }
        }

        [Fact]
        public void File_tokens_and_the_ordinal_fill_the_new_names()
        {
            // File i holds i + 1 zero bytes, so the ten files have lengths 1 to 10.
            for (int i = 0; i < 10; i++)
                _folder.Write("f" + i + ".txt", new byte[i + 1]);
            using (MainFormDriver driver = new MainFormDriver(_folder.Path))
            {
                driver.Pattern = "^.*$";
                driver.Replacement = "<ord>-<length><extension>-<parentDir>-<lastwritetime>";
                driver.Control<Button>("buttonPreview").PerformClick();

                // Ten files get two-digit ordinals in list order, from 01 to 10.
                List<string> sources = driver.Column("dataGridViewSource");
                List<string> previews = driver.Column("dataGridViewPreview");
                string folderName = Path.GetFileName(_folder.Path);
                for (int row = 0; row < 10; row++)
                {
                    FileInfo file = new FileInfo(Path.Combine(_folder.Path, sources[row]));
                    // ^.*$ replaces the whole name, so <extension> must bring back ".txt". For row
                    // 0, a 1-byte file gives "01-1.txt-<folder>-" plus the write time with dashes
                    // in place of colons. The ordinal follows the grid's row order, not the file
                    // names.
                    string expected = string.Format("{0:00}-{1}.txt-{2}-{3:yyyy-MM-dd HH-mm-ss}", row + 1, file.Length, folderName, file.LastWriteTime);
                    Assert.Equal(expected, previews[row]);
                }
            }
        }

        [Fact]
        public void The_JPEG_datetime_example_prepends_the_EXIF_date()
        {
            // The EXIF DateTime text uses colons, which Windows forbids in file names.
            _folder.Write("photo.jpg", MainFormDriver.JpegWithDateTime("2021:03:04 05:06:07"));
            WriteFiles("notes.txt");
            using (MainFormDriver driver = new MainFormDriver(_folder.Path))
            {
                // toolStripMenuItem1 is the menu item the asserts below show loading the JPEG date
                // example.
                driver.Menu("toolStripMenuItem1").PerformClick();
                Assert.Equal("^", driver.Pattern);
                Assert.Equal("<exif:datetime>_", driver.Replacement);
                driver.Control<Button>("buttonPreview").PerformClick();

                Dictionary<string, string> preview = driver.Preview();
                // The colons of "2021:03:04 05:06:07" come out as underscores, and "^" puts the
                // date in front of the old name.
                Assert.Equal("2021_03_04 05_06_07_photo.jpg", preview["photo.jpg"]);
                // A file without EXIF data gives an empty token, so only the underscore is
                // prepended.
                Assert.Equal("_notes.txt", preview["notes.txt"]);
            }
        }

        [Fact]
        public void The_ID3_title_token_takes_the_title_from_the_MP3_tag()
        {
            // The file is an ID3v2.3 tag holding only a TIT2 frame, followed by three silent MPEG
            // frames.
            _folder.Write("track01.mp3", Mp3Bytes.Tag23(Mp3Bytes.Frame("TIT2", Mp3Bytes.Text("Song Title"))), Mp3Bytes.MpegFrames(3));
            using (MainFormDriver driver = new MainFormDriver(_folder.Path))
            {
                driver.Pattern = @"^.*(\.mp3)$";
                driver.Replacement = "$1";
                // The assert that follows shows the token lands before the existing "$1", not
                // after it.
                driver.MenuItem("mP3ID3TagToolStripMenuItem", "Title").PerformClick();
                Assert.Equal("<id3:title>$1", driver.Replacement);
                driver.Control<Button>("buttonPreview").PerformClick();

                // The pattern captures only ".mp3", so the new name is the tag's title plus that
                // extension.
                Assert.Equal("Song Title.mp3", driver.Preview()["track01.mp3"]);
            }
        }

        [Fact]
        public void Saved_expressions_are_saved_loaded_and_deleted_through_the_Saved_menu()
        {
            SavedExpression kept = new SavedExpression { Name = "Kept", Match = "k", Replace = "K" };
            // The form reads this registry value at start, so "Kept" is already on the Saved menu
            // when the window opens.
            new RegLibrary("Valmeren", "Renamerator").SetValue("SavedExpressions", kept.ToString());
            WriteFiles("a.txt");
            using (MainFormDriver driver = new MainFormDriver(_folder.Path))
            {
                driver.Pattern = @"(\w+)\.txt";
                driver.Replacement = "$1: done";
                // The save dialog is modal and the click below does not return until it closes.
                // The timer must therefore be armed first; it fires inside the dialog's own
                // message loop.
                MainFormDriver.AnswerDialog<saveForm>(dialog => dialog.ExpressionName = "Mine");
                driver.Menu("saveCurrentToolStripMenuItem").PerformClick();

                // Items under Saved are found by their text, which is each expression's name.
                driver.MenuItem("savedToolStripMenuItem", "Kept").PerformClick();
                Assert.Equal("k", driver.Pattern);
                driver.MenuItem("savedToolStripMenuItem", "Mine").PerformClick();
                Assert.Equal(@"(\w+)\.txt", driver.Pattern);
                Assert.Equal("$1: done", driver.Replacement);

                // Opening the menu marks the expression in use; delete removes that one.
                driver.Menu("savedToolStripMenuItem").ShowDropDown();
                Assert.True(driver.MenuItem("savedToolStripMenuItem", "Mine").Checked);
                driver.MenuItem("savedToolStripMenuItem", "Delete Active Saved Expression").PerformClick();
                driver.Menu("savedToolStripMenuItem").HideDropDown();

                // Only the checked expression goes; "Kept" stays.
                Assert.Null(driver.MenuItem("savedToolStripMenuItem", "Mine"));
                Assert.NotNull(driver.MenuItem("savedToolStripMenuItem", "Kept"));
            }

            // Closing the form writes the saved list back. With "Mine" deleted, the stored string
            // is exactly what the test wrote at the start.
            Assert.Equal(kept.ToString(), new RegLibrary("Valmeren", "Renamerator").GetValueAsString("SavedExpressions"));
        }

        [Fact]
        public void Settings_are_kept_from_one_window_to_the_next()
        {
            WriteFiles("a.txt");
            // Closing this first window at the end of its using block is what stores the pattern,
            // the replacement, the option and the width.
            using (MainFormDriver driver = new MainFormDriver(_folder.Path))
            {
                driver.Pattern = "from";
                driver.Replacement = "to";
                driver.Menu("ignoreCaseToolStripMenuItem").PerformClick();
                driver.Form.Width = 640;
            }

            using (MainFormDriver driver = new MainFormDriver(_folder.Path))
            {
                Assert.Equal("from", driver.Pattern);
                Assert.Equal("to", driver.Replacement);
                Assert.True(driver.Menu("ignoreCaseToolStripMenuItem").Checked);
                // This option was never touched, so it keeps its default through the round trip.
                Assert.False(driver.Menu("includeSubdirectoriesToolStripMenuItem").Checked);
                Assert.Equal(640, driver.Form.Width);
            }
        }

        [Fact]
        public void The_list_follows_files_made_and_deleted_in_the_folder()
        {
            WriteFiles("a.txt");
            using (MainFormDriver driver = new MainFormDriver(_folder.Path))
            {
                WriteFiles("b.txt");
                // PumpUntil throws a TimeoutException after ten seconds if the watcher never adds
                // the new file.
                MainFormDriver.PumpUntil(() => driver.Column("dataGridViewSource").Contains("b.txt"));

                File.Delete(Path.Combine(_folder.Path, "a.txt"));
                MainFormDriver.PumpUntil(() => !driver.Column("dataGridViewSource").Contains("a.txt"));
                // Deletions are followed as well, leaving exactly one row.
                Assert.Equal(new[] { "b.txt" }, driver.Column("dataGridViewSource").ToArray());
            }
        }

        [Fact]
        public void Double_click_takes_the_name_as_pattern_and_Select_All_selects_every_row()
        {
            WriteFiles("a.txt", "b.txt", "c.txt");
            using (MainFormDriver driver = new MainFormDriver(_folder.Path))
            {
                DataGridView grid = driver.Control<DataGridView>("dataGridViewSource");
                driver.Replacement = "old";
                // The event is raised through the grid's protected method, as a real double click
                // on row 1 would raise it. The form copies that name into the pattern and clears
                // the replacement.
                MainFormDriver.Raise(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, 1));
                Assert.Equal(grid.Rows[1].Cells[0].Value, driver.Pattern);
                Assert.Equal("", driver.Replacement);

                grid.ClearSelection();
                grid.Rows[2].Selected = true;
                Assert.Single(grid.SelectedRows);
                // Select All widens a selection of one row to all three rows.
                driver.Menu("selectAllToolStripMenuItem").PerformClick();
                Assert.Equal(3, grid.SelectedRows.Count);
            }
        }

        [Fact]
        public void A_dropped_folder_is_listed_and_a_dropped_file_opens_its_folder()
        {
            WriteFiles("top.txt");
            Directory.CreateDirectory(Path.Combine(_folder.Path, "sub"));
            _folder.Write(Path.Combine("sub", "inner.txt"), new byte[1]);
            using (MainFormDriver driver = new MainFormDriver(_folder.Path))
            {
                driver.Drop(Path.Combine(_folder.Path, "sub"));
                // Dropping a folder lists only that folder's files: "top.txt" in the parent is not
                // shown.
                Assert.Equal(new[] { "inner.txt" }, driver.Column("dataGridViewSource").ToArray());

                driver.Drop(Path.Combine(_folder.Path, "top.txt"));
                // Dropping a file lists its containing folder; the "sub" directory does not appear
                // as a row.
                Assert.Equal(new[] { "top.txt" }, driver.Column("dataGridViewSource").ToArray());
            }
        }

        [Fact]
        public void About_shows_the_program_name_and_version()
        {
            using (MainFormDriver driver = new MainFormDriver(_folder.Path))
            {
                // The click returns while the about box is still open, so the test finds it among
                // Application.OpenForms.
                driver.Menu("aboutToolStripMenuItem").PerformClick();
                FormAbout about = null;
                MainFormDriver.PumpUntil(() => (about = Application.OpenForms.OfType<FormAbout>().FirstOrDefault()) != null);

                AssemblyName program = typeof(mainForm).Assembly.GetName();
                Assert.Equal("Renamerator\r\nVersion " + program.Version, about.Controls[0].Text);
                // The about box is closed here so it does not outlive the main form.
                about.Close();
            }
        }

        static string[] Sorted(IEnumerable<string> names, bool fileNamesOnly = false)
        {
            List<string> sorted = new List<string>();
            foreach (string name in names)
                sorted.Add(fileNamesOnly ? Path.GetFileName(name) : name);
            // Ordinal sorting keeps the expected arrays the same on any machine culture.
            sorted.Sort(StringComparer.Ordinal);
            return sorted.ToArray();
        }
    }
}
