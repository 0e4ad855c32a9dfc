/*
 * Lists the files of one folder, and optionally its subfolders, in a source grid and shows new
 * names for the selected rows in a row-aligned preview grid. ExecuteRename works each name out in
 * RenameFile: a regex replace on the file name, then expansion of placeholder tokens, then removal
 * of invalid characters. In execute mode it moves each file to its new name. _directory is the
 * shared base for the relative names in the grid and the path of the watcher. A FileSystemWatcher
 * reloads the lists on create, delete and rename, and it is paused while a batch runs. Settings
 * and saved expressions are read from the registry in Form1_Shown and written back in
 * Form1_FormClosed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Registry_Lib;
using About_Box;
using HundredMilesSoftware.UltraID3Lib;
using System.Reflection;
using System.Drawing.Drawing2D;
using System.Xml;
using Microsoft.Win32;

namespace Renamerator
{
    public partial class mainForm : Form
    {       
        /// <summary>
        /// Lets the watcher handlers queue the parameterless LoadDirectory onto the UI thread
        /// through BeginInvoke.
        /// </summary>
        private delegate void addDelegate();
        /// <summary>
        /// Created in Form1_Shown, so it is null until the form has been shown; Form1_FormClosed
        /// writes every setting through it.
        /// </summary>
        protected RegLibrary _reg;
        /// <summary>
        /// Every assignment adds a trailing backslash, because full paths are built by
        /// concatenating it with grid values and relative names are cut from full paths by its
        /// length.
        /// </summary>
        protected string _directory;
        /// <summary>
        /// Counter for &lt;ord&gt;: SetOrdinalStartPosition sets it to a power of ten plus one, and
        /// RenameFile drops the leading digit and increments it once per file.
        /// </summary>
        protected int _ordinal;
        /// <summary>
        /// Set by the Cancel button and read between files in ExecuteRename's loop.
        /// </summary>
        protected bool _cancelRequest = false;
        /// <summary>
        /// Its path is set on each LoadDirectory, which also turns on its events.
        /// </summary>
        private FileSystemWatcher _watcher = new FileSystemWatcher();
        // The messages of the last Execute Rename's failed files, by full path.
        private Dictionary<string, string> _failures = new Dictionary<string, string>();

        /// <summary>
        /// One instance serves every &lt;rnd:n&gt; token across all files.
        /// </summary>
        private Random _rnd = new Random();

        /// <summary>
        /// Filled in Form1_Shown from a newline-separated registry value and joined back the same
        /// way on close.
        /// </summary>
        protected List<SavedExpression> _savedExpressions;

        public mainForm()
        {
            // Builds the designer controls; the grid columns and the XML-driven menus below need
            // them to exist.
            InitializeComponent();
            
            // Both grids get one column, and row i of the preview always belongs to row i of the
            // source; LoadDirectory and ExecuteRename rely on this index match.
            dataGridViewSource.ColumnCount = 1;
            dataGridViewSource.Columns[0].Name = "filename";
            dataGridViewSource.RowHeadersVisible = false;

            dataGridViewPreview.ColumnCount = 1;
            dataGridViewPreview.Columns[0].Name = "filename";
            dataGridViewPreview.RowHeadersVisible = false;

            
            // Placeholder start folder; Form1_Shown replaces it with the command-line argument or
            // the stored folder.
            _directory = Directory.GetCurrentDirectory() + "\\";

            XmlDocument exifXmlDoc = new XmlDocument();
            // Reads an embedded XML list: each child element becomes an EXIF menu item labelled by
            // its disp attribute and tagged "exif:" plus the element name, so InsertProperty
            // inserts a token like <exif:name> that RenameFile expands.
            exifXmlDoc.Load(Assembly.GetCallingAssembly().GetManifestResourceStream("Renamerator.exifProperties.xml"));

            foreach(XmlElement el in exifXmlDoc.DocumentElement.ChildNodes)
            {
                ToolStripMenuItem temp = new ToolStripMenuItem(el.GetAttribute("disp"), null, InsertProperty);

                temp.Tag = "exif:" + el.Name;

                eXIFValueToolStripMenuItem.DropDown.Items.Add(temp);
            }

            XmlDocument mp3id3Doc = new XmlDocument();
            // Same scheme for ID3 fields: the tags become <id3:name> tokens, which RenameFile's
            // switch resolves by lower-cased name.
            mp3id3Doc.Load(Assembly.GetCallingAssembly().GetManifestResourceStream("Renamerator.mp3id3Properties.xml"));

            foreach (XmlElement el in mp3id3Doc.DocumentElement.ChildNodes)
            {
                ToolStripMenuItem temp = new ToolStripMenuItem(el.GetAttribute("disp"), null, InsertProperty);

                temp.Tag = "id3:" + el.Name;

                mP3ID3TagToolStripMenuItem.DropDown.Items.Add(temp);
            }

            _watcher.Filter = "*";
            // Only the top folder is watched, so changes in subfolders don't reload even with
            // Include Subdirectories on; Changed isn't subscribed, so edits to file contents don't
            // reload either.
            _watcher.IncludeSubdirectories = false;
            _watcher.Created += new FileSystemEventHandler(watcher_Changed);
            _watcher.Deleted += new FileSystemEventHandler(watcher_Changed);
            _watcher.Renamed += new RenamedEventHandler(watcher_Renamed);

            CheckForIllegalCrossThreadCalls = false;
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            // Restores window size, splitter, patterns and options from the registry, then chooses
            // the folder: the first command-line argument, else the stored one, else the working
            // directory if the chosen one doesn't exist.
            _savedExpressions = new List<SavedExpression>();

            _reg = new RegLibrary("Valmeren", "Renamerator");
            this.Width = _reg.GetValueAsInt("Width", this.Width);
            this.Height = _reg.GetValueAsInt("Height", this.Height);
            
            splitContainer1.SplitterDistance = _reg.GetValueAsInt("Splitter", splitContainer1.SplitterDistance);

            textRegexPattern.Text = _reg.GetValueAsString("MatchPattern");
            textRegexReplace.Text = _reg.GetValueAsString("ReplacePattern");

            ignoreCaseToolStripMenuItem.Checked = _reg.GetValueAsBool("IgnoreCase", false);
            includeSubdirectoriesToolStripMenuItem.Checked = _reg.GetValueAsBool("IncludeSubdirectories", false);

            

            // Element 0 is the program itself, so args[1] is the first real argument, such as the
            // folder passed by the context-menu command.
            string[] args = Environment.GetCommandLineArgs();

            if (args.Length > 1)
            {
                _directory = args[1];
            }
            else
            {
                _directory = _reg.GetValueAsString("CurrentDirectory", Directory.GetCurrentDirectory());
            }

            if (!_directory.EndsWith("\\"))
            {
                _directory = _directory + "\\";
            }

            // Any missing folder, stored or passed, falls back to the working directory so
            // LoadDirectory has something to list.
            if (!Directory.Exists(_directory))
            {
                _directory = Directory.GetCurrentDirectory() + "\\";
            }

            string tempSavedExpressions = _reg.GetValueAsString("SavedExpressions");

            // Splits on '\n' to match the join in Form1_FormClosed; blank lines are skipped, so an
            // empty value yields no expressions.
            foreach (string line in tempSavedExpressions.Split('\n'))
            {
                if(line != "")
                    _savedExpressions.Add(new SavedExpression(line));
            }

            // Builds the Saved menu before the first listing.
            UpdatedSavedExpressions();
            
            LoadDirectory();
        }

        private void newDirectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog opens at the current folder; on cancel nothing changes.
            folderBrowserDialog1.SelectedPath = _directory;
            if(folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                _directory = folderBrowserDialog1.SelectedPath + "\\";
                LoadDirectory();
            }
        }

        protected void LoadDirectory()
        {
            // Both grids are cleared together so their rows stay index-aligned after the refill.
            dataGridViewSource.Rows.Clear();
            dataGridViewPreview.Rows.Clear();
            
            LoadDirectory(_directory);

            // A reload empties the preview, so the files that failed get their messages back.
            for (int i = 0; i < dataGridViewSource.RowCount; i++)
            {
                string message;
                // Keys are _directory plus the relative name, the same form ExecuteRename stores.
                // A failed file that no longer exists under that name finds no row and its message
                // isn't shown.
                if (_failures.TryGetValue(_directory + dataGridViewSource.Rows[i].Cells[0].Value, out message))
                    dataGridViewPreview.Rows[i].Cells[0].Value = message;
            }

            // Selecting every row makes the next Preview or Execute cover all files.
            dataGridViewSource.SelectAll();
            dataGridViewPreview.ClearSelection();

            toolStripStatusLabel1.Text = _directory;

            _watcher.Path = _directory;
            // Re-enabling here also resumes the watcher after an executed batch, since
            // ExecuteRename ends by calling this.
            _watcher.EnableRaisingEvents = true;            
        }

        protected void LoadDirectory(string directoryName)
        {
            // A missing folder adds no rows and raises nothing.
            if (!Directory.Exists(directoryName))
                return;

            string[] files = Directory.GetFiles(directoryName);

            for (int i = 0; i < files.Length; i++)
            {
                string file = files[i];

                // Strips the base folder from the full path. For example, with _directory
                // "C:\Pics\", "C:\Pics\sub\a.jpg" becomes "sub\a.jpg", which ExecuteRename later
                // joins back to the same path.
                string relativeFilename = file.Substring(_directory.Length).TrimStart('\\', '/');
                dataGridViewSource.Rows.Add(relativeFilename);
                // A blank preview row per file keeps the two grids index-aligned.
                dataGridViewPreview.Rows.Add("");
            }

            // Look for directories if the user wants to.

            if (includeSubdirectoriesToolStripMenuItem.Checked)
            {
                // Depth-first: a folder's own files are listed before those of its subfolders,
                // each level in the order the file system returns them.
                string[] subDirs = Directory.GetDirectories(directoryName);
                foreach (string subDir in subDirs)
                    LoadDirectory(subDir);
            }
        }

        private void Form1_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first dropped item counts: a folder is used as is, a file gives its folder;
            // if neither exists, the current folder is just reloaded.
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);

            if (Directory.Exists(files[0]))
            {
                _directory = files[0] + "\\";
            }
            else if (File.Exists(files[0]))
            {
                FileInfo file = new FileInfo(files[0]);
                _directory = file.DirectoryName + "\\";
            }

            LoadDirectory();
        }

        private void Form1_DragEnter_1(object sender, DragEventArgs e)
        {
            // Only file drops are accepted; any other data gets no drop effect.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dataGridViewSource.SelectAll();
        }

        private void dataGridViewSource_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Don't do anything if we click on the second cell.

            if (e.ColumnIndex != 0)
                return;

            // Puts the clicked file name into the pattern box unescaped, so characters such as '.'
            // act as regex syntax; the replacement is emptied and all rows are reselected.
            textRegexPattern.Text = dataGridViewSource.Rows[e.RowIndex].Cells[0].Value.ToString();
            textRegexReplace.Text = "";
            dataGridViewSource.SelectAll();
        }

        private void watcher_Renamed(object sender, RenamedEventArgs e)
        {
            // Watcher events arrive off the UI thread, so the reload is queued with BeginInvoke
            // and this call returns.
            if (InvokeRequired)
            {
                this.BeginInvoke(new addDelegate(LoadDirectory));
                
                return;
            }
            
            LoadDirectory();
    
        }

        private void watcher_Changed(object sender, FileSystemEventArgs e)
        {
            // Same marshalling as watcher_Renamed for created and deleted files.
            if (InvokeRequired)
            {
                this.BeginInvoke(new addDelegate(LoadDirectory));

                return;
            }
            
            LoadDirectory();
        }

        private void dataGridViewSource_Scroll(object sender, ScrollEventArgs e)
        {
            // Only scrolling the source grid moves the preview; the preview can't be scrolled by
            // itself because it is disabled in the designer.
            dataGridViewPreview.FirstDisplayedScrollingRowIndex = dataGridViewSource.FirstDisplayedScrollingRowIndex;
        }

        private void dataGridViewSource_Click(object sender, EventArgs e)
        {
            // Turns any row with a selected cell into a selected row, so SelectedRows, which
            // ExecuteRename reads, includes it.
            for(int i=0; i < dataGridViewSource.RowCount; i++)
            {
                if (dataGridViewSource.Rows[i].Cells[0].Selected)
                {
                    dataGridViewSource.Rows[i].Selected = true;
                }
            }
        }

        // Set the ordinal starting position based on the number of rows in the datagridview.

        protected void SetOrdinalStartPosition()
        {
            // Picks the smallest power of ten greater than the selected count, then adds one, so
            // <ord> is zero-padded to a fixed width. For 5 rows: 10, start 11, giving "1" to "5";
            // for 10 rows: 100, start 101, giving "01" to "10".
            _ordinal = 10;
            while (_ordinal <= dataGridViewSource.SelectedRows.Count)
            {
                _ordinal *= 10;
            }
            _ordinal++;
        }

        protected string RenameFile(FileInfo fileInfo)
        {
            string tempName = fileInfo.Name;
            string tempPattern = textRegexPattern.Text;
            string tempReplace = textRegexReplace.Text;

            string buffer;

            // The pattern applies to the bare file name only, not its folder; the Ignore Case menu
            // item chooses the regex option.
            buffer = Regex.Replace(tempName, tempPattern, tempReplace, ignoreCaseToolStripMenuItem.Checked ? RegexOptions.IgnoreCase : RegexOptions.None);
            // These token replacements are case-sensitive. The time format uses hyphens, so no
            // colon reaches the invalid-character step below.
            buffer = buffer.Replace("<creationtime>", fileInfo.CreationTime.ToString("yyyy-MM-dd HH-mm-ss"));
            buffer = buffer.Replace("<lastaccesstime>", fileInfo.LastAccessTime.ToString("yyyy-MM-dd HH-mm-ss"));
            buffer = buffer.Replace("<lastwritetime>", fileInfo.LastWriteTime.ToString("yyyy-MM-dd HH-mm-ss"));
            buffer = buffer.Replace("<length>", fileInfo.Length.ToString());
            buffer = buffer.Replace("<extension>", fileInfo.Extension);
            buffer = buffer.Replace("<parentDir>", fileInfo.Directory.Name);
            // Drops the leading digit of the power-of-ten counter, e.g. 103 gives "03".
            buffer = buffer.Replace("<ord>", _ordinal.ToString().Substring(1));
            // Counts every file processed, whether or not its name uses <ord>.
            _ordinal++;

            // Handle the special Random Regex.

            foreach (Match match in Regex.Matches(buffer, @"<rnd:(.*?)>", RegexOptions.IgnoreCase))
            {
                // Takes up to 12 digits after "0." of a random double. "<rnd:8>" yields 8 digits;
                // a non-numeric count throws, which ExecuteRename shows in that file's preview
                // cell. Identical tokens in one name get the same digits.
                int numPlaces = Math.Min(Convert.ToInt32(match.Groups[1].Value), 12);

                    buffer = buffer.Replace(match.Value, _rnd.NextDouble().ToString().Substring(2, numPlaces));
            }

            // Handle the special EXIF property.
            
            string validEXIFExtensions = ".jpg,.jpeg";

            // Takes the first <exif:...> token each round, lower-cases its field and replaces
            // every copy of that exact tag, until none is left. Files whose lower-cased extension
            // is found in the list get the value; others get an empty string.
            while (buffer.IndexOf("<exif:") != -1)
            {
                int indexOfFirstToken = buffer.IndexOf("<exif:");
                int indexofSecondToken = buffer.IndexOf(">", indexOfFirstToken + 6);
                string tag = buffer.Substring(indexOfFirstToken, indexofSecondToken - indexOfFirstToken + 1);
                string field = buffer.Substring(indexOfFirstToken + 6, indexofSecondToken - indexOfFirstToken - 6).ToLower();

                if (validEXIFExtensions.Contains(fileInfo.Extension.ToLower()))
                {
                    buffer = buffer.Replace(tag, Exif.GetEXIFValue(fileInfo.FullName, field));
                }
                else
                {
                    buffer = buffer.Replace(tag, "");
                }
            }

            // Handle the special ID3 property.

            string validMp3Extensions = ".mp3";
            // One tag reader is reused; the file is read again for each ID3 token, and an unknown
            // field name gives an empty string.
            UltraID3 mp3Tag = new UltraID3();

            foreach( Match match in Regex.Matches(buffer, @"<id3:(.*?)>", RegexOptions.IgnoreCase) )
            {
                string tag = match.Value;
                string field = match.Groups[1].Value;
                string newValue = "";

                if (validMp3Extensions.Contains(fileInfo.Extension.ToLower()))
                {
                    mp3Tag.Read(fileInfo.FullName);

                        switch (field.ToLower())
                        {
                            case "album":
                                newValue = mp3Tag.Album;
                                break;
                            case "artist":
                                newValue = mp3Tag.Artist;
                                break;
                            case "comments":
                                newValue = mp3Tag.Comments;
                                break;
                            case "duration":
                                newValue = mp3Tag.Duration.TotalSeconds.ToString();
                                break;
                            case "filename":
                                newValue = mp3Tag.FileName;
                                break;
                            case "genre":
                                newValue = mp3Tag.Genre;
                                break;
                            case "size":
                                newValue = mp3Tag.Size.ToString();
                                break;
                            case "title":
                                newValue = mp3Tag.Title;
                                break;
                            case "trackcount":
                                newValue = mp3Tag.TrackCount.ToString();
                                break;
                            case "tracknum":
                                newValue = mp3Tag.TrackNum.ToString();
                                break;
                            case "year":
                                newValue = mp3Tag.Year.ToString();
                                break;
                        } 
                }

                
                buffer = buffer.Replace(tag, newValue);
                    
            }

            // Get rid of any invalid characters.

            buffer = Regex.Replace(buffer, @"[\/\\\:\*\?\""\<\>\|]", "_");

            return buffer;
        }

        protected bool VerifyUserRegEx()
        {
            try
            {
                // Running a replace on a throwaway string makes an invalid pattern or replacement
                // throw here, before any file is touched.
                Regex.Replace("dummy string", textRegexPattern.Text, textRegexReplace.Text);

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Your regular expression pattern is invalid: \r\n" + ex.Message, "Invalid RegEx Pattern", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }


        // The Preview button and the Rename menu's Preview and Execute Rename items: the sender's
        // tag says "preview" or "execute".
        private void ExecuteRename(object sender, EventArgs e)
        {
            // Buttons are Controls while menu items are ToolStripItems, so the Tag is read from
            // whichever the sender is; only "execute" moves files.
            object mode = (sender is ToolStripItem) ? ((ToolStripItem)sender).Tag : ((Control)sender).Tag;
            bool execute = "execute".Equals(mode);

            if (!VerifyUserRegEx())
                return;

            // Must run before the loop, because RenameFile reads and advances the counter it sets.
            SetOrdinalStartPosition();

            // The selected rows in grid order, so ordinals follow the list.
            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in dataGridViewSource.SelectedRows)
                rows.Add(row);
            // For example, rows 3, 1 and 2 selected in that order are processed as 1, 2, 3.
            rows.Sort((a, b) => a.Index.CompareTo(b.Index));

            // The watcher's reloads would clear both grids while the batch runs, so they wait
            // until it ends.
            _watcher.EnableRaisingEvents = false;
            _cancelRequest = false;
            buttonCancel.Enabled = true;
            // The bar has Step 1, so one PerformStep per file fills it at the last row.
            toolStripProgressBar1.Maximum = rows.Count;
            toolStripProgressBar1.Value = 0;
            toolStripProgressBar1.Visible = true;
            // Failures from a previous batch are forgotten, even on a preview.
            _failures.Clear();

            foreach (DataGridViewRow row in rows)
            {
                // Lets a click on Cancel through between files.
                Application.DoEvents();
                if (_cancelRequest)
                    break;

                // Rebuilds the full path from the base folder and the relative name.
                FileInfo fileInfo = new FileInfo(_directory + row.Cells[0].Value);
                DataGridViewCell previewCell = dataGridViewPreview.Rows[row.Index].Cells[0];

                // A file that fails shows why in its preview cell, and the batch goes on.
                try
                {
                    string newName = RenameFile(fileInfo);
                    previewCell.Value = newName;

                    // Moves the file only when its name changes and keeps it in its own folder. A
                    // clash or locked file throws, and the message lands in the catch below.
                    if (execute && newName != fileInfo.Name)
                        fileInfo.MoveTo(Path.Combine(fileInfo.DirectoryName, newName));
                }
                catch (Exception ex)
                {
                    previewCell.Value = ex.Message;
                    if (execute)
                        _failures[_directory + row.Cells[0].Value] = ex.Message;
                }

                toolStripProgressBar1.PerformStep();
            }

            buttonCancel.Enabled = false;
            toolStripProgressBar1.Visible = false;

            // A preview keeps its results on screen and just resumes the watcher; an execute
            // reloads, which re-enables the watcher and puts failure messages back against their
            // rows.
            if (!execute)
            {
                _watcher.EnableRaisingEvents = true;
                return;
            }

            LoadDirectory();
        }

        private void InsertProperty(object sender, EventArgs e)
        {
            ToolStripMenuItem temp = (ToolStripMenuItem)sender;

            int selectionStart = textRegexReplace.SelectionStart;
            // Inserts "<tag>" at the caret without replacing selected text, then puts the caret
            // after it. Tag "rnd:8" at position 4 inserts 7 characters and moves the caret to 11.
            textRegexReplace.Text = textRegexReplace.Text.Insert(selectionStart, "<" + temp.Tag + ">");
            textRegexReplace.SelectionStart = selectionStart + temp.Tag.ToString().Length + 2;
            
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Takes effect at the next file, after DoEvents lets this click through.
            _cancelRequest = true;
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormAbout about = new FormAbout();
            // Shown modelessly, so the main form stays usable.
            about.Show();
        }

        private void exampleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem temp = (ToolStripMenuItem)sender;
            
            // The Tag holds pattern and replacement split at '~'. "(\.\w+$)~_appendText$1" gives
            // pattern "(\.\w+$)" and replacement "_appendText$1".
            textRegexPattern.Text = temp.Tag.ToString().Split('~')[0];
            textRegexReplace.Text = temp.Tag.ToString().Split('~')[1];
            
        }

        private void includeSubdirectoriesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // CheckOnClick toggles the check before Click fires, so this reload already sees the
            // new setting.
            LoadDirectory();
        }

     
        protected void UpdatedSavedExpressions()
        {
            // Keeps item 0, Save Current Expression. With any saved expressions, the layout
            // becomes a separator at 1, the expressions from 2, then a separator and the Delete
            // item last. That is why the loops below run from 2 to Count - 2.
            while (savedToolStripMenuItem.DropDownItems.Count > 1)
                savedToolStripMenuItem.DropDownItems.RemoveAt(1);

            if (_savedExpressions.Count == 0)
                return;

            savedToolStripMenuItem.DropDownItems.Add(new ToolStripSeparator());

            foreach (SavedExpression expression in _savedExpressions)
            {

                ToolStripMenuItem tempMenuItem = new ToolStripMenuItem(expression.Name);
                
                // The Tag stores the serialized expression, which the SavedExpression string
                // constructor parses back on click or delete.
                tempMenuItem.Tag = expression.ToString();

                tempMenuItem.Click += new EventHandler(item_Click);

                savedToolStripMenuItem.DropDownItems.Add(tempMenuItem);
            }
 
            savedToolStripMenuItem.DropDownItems.Add(new ToolStripSeparator());
            ToolStripMenuItem deleteMenuItem = new ToolStripMenuItem("Delete Active Saved Expression");
            deleteMenuItem.Click += new EventHandler(delItem_Click);
            savedToolStripMenuItem.DropDownItems.Add(deleteMenuItem);
        }

        private void delItem_Click(object sender, EventArgs e)
        {
            // Deletes every expression whose item savedToolStripMenuItem_DropDownOpening checked.
            // With 3 saved expressions Count is 7 and i runs from 2 to 4.
            for (int i = 2; i < savedToolStripMenuItem.DropDownItems.Count - 2; i++)
            {
                ToolStripMenuItem temp = (ToolStripMenuItem)savedToolStripMenuItem.DropDownItems[i];

                if (temp.Checked)
                {
                    SavedExpression saved = new SavedExpression(temp.Tag.ToString());
                    _savedExpressions.Remove(saved);
                }
                
            }
            UpdatedSavedExpressions();
        }

        private void savedToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // A single item means nothing is saved, so there is nothing to mark.
            if (savedToolStripMenuItem.DropDownItems.Count == 1)
                return;

            bool selected = false;

            for (int i = 2; i < savedToolStripMenuItem.DropDownItems.Count - 2; i++)
            {
                ToolStripMenuItem temp = (ToolStripMenuItem)savedToolStripMenuItem.DropDownItems[i];

                SavedExpression saved = new SavedExpression(temp.Tag.ToString());

                // Checks items whose pattern and replacement equal the current text boxes; the
                // Delete item is enabled only if one matched.
                temp.Checked = saved.Match == textRegexPattern.Text && saved.Replace == textRegexReplace.Text;

                if (temp.Checked)
                    selected = true;
            }

            savedToolStripMenuItem.DropDownItems[savedToolStripMenuItem.DropDownItems.Count - 1].Enabled = selected;
        }

        private void item_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem temp = (ToolStripMenuItem)sender;

            SavedExpression saved = new SavedExpression(temp.Tag.ToString());

            // Loads the saved pair into the boxes; the grids are left as they are until the next
            // preview.
            textRegexPattern.Text = saved.Match;
            textRegexReplace.Text = saved.Replace;
        }

        private void saveCurrentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveForm saveDialog = new saveForm();

            saveDialog.ExpressionName = "(Unnamed Expression)";
            saveDialog.Match = textRegexPattern.Text;
            saveDialog.Replace = textRegexReplace.Text;

            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                // Names must be unique: an existing name is overwritten only after Yes, and the
                // new entry is appended at the end of the list.
                if (_savedExpressions.FindIndex(o => o.Name == saveDialog.ExpressionName) >= 0)
                {
                    if (MessageBox.Show("A saved expression with that name already exists. Do you want to overwrite it?", "Confirm Overwrite", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        return;

                    _savedExpressions.Remove(_savedExpressions.Find(o => o.Name == saveDialog.ExpressionName));
                }

                SavedExpression expression = new SavedExpression();

                expression.Name = saveDialog.ExpressionName;
                expression.Match = saveDialog.Match;
                expression.Replace = saveDialog.Replace;

                _savedExpressions.Add(expression);
                UpdatedSavedExpressions();
            }
        }

        private void addRenameratorToWindowsContextMenuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Registers a folder context-menu verb that starts this program with the quoted
                // folder path as "%1", which Form1_Shown reads as args[1]. Writing under
                // LocalMachine can fail without elevated rights, which lands in the catch.
                using (RegistryKey registry = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Classes\Folder\shell\Renamerator\command"))
                    registry.SetValue("", "\"" + System.Windows.Forms.Application.ExecutablePath + "\" \"%1\"");
            }
            catch (Exception)
            {
                MessageBox.Show("This didn't work. Not surpising.");
            }
            
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Persists everything Form1_Shown restores, under the same value names.
            _reg.SetValue("Width", this.Width);
            _reg.SetValue("Height", this.Height);

            _reg.SetValue("CurrentDirectory", _directory);

            _reg.SetValue("MatchPattern", textRegexPattern.Text);
            _reg.SetValue("ReplacePattern", textRegexReplace.Text);

            _reg.SetValue("Splitter", splitContainer1.SplitterDistance);

            _reg.SetValue("IgnoreCase", ignoreCaseToolStripMenuItem.Checked);
            _reg.SetValue("IncludeSubdirectories", includeSubdirectoriesToolStripMenuItem.Checked);

            string tempValue = "";

            foreach (SavedExpression expression in _savedExpressions)
            {
                // Joins expressions with '\n' and strips the leading one, so two entries give
                // "A\nB", which the split in Form1_Shown reads back.
                tempValue += "\n" + expression.ToString();
            }

            if (tempValue.Length > 0)
                tempValue = tempValue.Substring(1);

            _reg.SetValue("SavedExpressions", tempValue);

            // Called after all values have been set.
            _reg.SaveKey();            
        }
    }
}
