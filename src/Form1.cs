/*
 * Lists the mods found in the game's Mods folder in a grid, lets the user check, reorder and
 * delete them, and writes the checked ones, in grid order, to mod_order.txt. Inicio is the entry
 * point from load, folder choice and Refresh: it builds _path from the folder box, prunes stale
 * lines with CheckModsOrderFile, then has PopulaGrid fill the rows, first in the saved order and
 * then the unlisted folders. Each row's text comes from LerXML reading that folder's mod.manifest,
 * and the hidden Pasta column (cell 6) holds the folder name that saving and deleting use.
 * CountEnabledMods recounts the check column after each change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using WelneVia.Properties;

namespace WelneVia
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// The Mods folder under the game folder, shared by every method here; Inicio sets it, so
		/// all file work targets the folder that was current when Inicio last ran.
		/// </summary>
		private static string _path;
		/// <summary>
		/// Number of immediate subfolders of Mods, counted in Inicio and used by PopulaGrid as its
		/// loop bound.
		/// </summary>
		private int _directoryCount;
		private DataTable dt = new DataTable();
		/// <summary>
		/// The menu from the last right click, held so the next right click can dispose it.
		/// </summary>
		private ContextMenuStrip _menu;

		public Form1()
		{
			InitializeComponent();
		}

		private void Form1_Load(object sender, EventArgs e)
		{
			Inicio();
		}

		/// <summary>
		/// A non-blank path in settings replaces whatever the box holds. If Mods is missing, it is
		/// created and the path saved, and Inicio runs once more only if the folder now exists; if
		/// creation failed, nothing is reloaded and the grid keeps its previous rows.
		/// </summary>
		private void Inicio()
		{
			if (!string.IsNullOrWhiteSpace(Settings.Default.Path))
			{
				txtDir.Text = Settings.Default.Path;
			}
			// For example, a box holding C:\Games\KCD gives C:\Games\KCD\Mods.
			_path = Path.GetFullPath(txtDir.Text + "\\" + "Mods");
			if (new Func<bool>(() => Directory.Exists(_path))())
			{
				_directoryCount = Directory.GetDirectories(_path).Length;
				lbTotal.Text = _directoryCount.ToString();
				// Runs before PopulaGrid so that every line PopulaGrid reads names a folder that
				// has a manifest.
				CheckModsOrderFile();
				PopulaGrid();
				// Comes after PopulaGrid because it sorts and checks the rows just added.
				Configura();
				dataGridView1.Refresh();
				CountEnabledMods();
			}
			else
			{
				CriarDirMods(txtDir.Text);
				if (Directory.Exists(_path))
				{
					Inicio();
				}
			}
			dataGridView1.ClearSelection();
		}

		/// <summary>
		/// A failure to create the folder is only reported; the path is saved either way, so the
		/// next start reads it back from settings.
		/// </summary>
		private void CriarDirMods(string p)
		{
			try
			{
				Directory.CreateDirectory(p + "\\" + "Mods");
			}
			catch (Exception)
			{
				MessageBox.Show("Unable to create the mods folder!", "Almevo's KDC Mods Manager", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			SaveGamePath(p);
		}

		private void SaveGamePath(string p)
		{
			Settings.Default.Path = p;
			Settings.Default.Save();
		}

		/// <summary>
		/// Removes the grid's last row; with no rows the index is -1 and RemoveAt throws.
		/// </summary>
		private void FixGrid()
		{
			int rowCount = dataGridView1.Rows.Count;
			dataGridView1.Rows.RemoveAt(rowCount - 1);
		}

		/// <summary>
		/// Applies only when there is no order file: rows are sorted by folder name ascending and
		/// all are checked, so saving straight away enables every mod in alphabetical folder order.
		/// </summary>
		private void Configura()
		{
			if (!File.Exists(Path.GetFullPath(_path + "\\" + "mod_order.txt")))
			{
				dataGridView1.Sort(dataGridView1.Columns["Pasta"], ListSortDirection.Ascending);
				SetAllChecks(true);
				CountEnabledMods();
			}
		}

		/// <summary>
		/// Builds the grid in two passes: first one checked row per line of the order file, in file
		/// order, then one unchecked row per remaining folder. In the first pass, row i is written
		/// for line i, so it relies on every line having a manifest, which CheckModsOrderFile
		/// ensures beforehand.
		/// </summary>
		private void PopulaGrid()
		{
			dataGridView1.Rows.Clear();
			dataGridView1.Refresh();
			var array = new string[0];
			if (File.Exists(Path.GetFullPath(_path + "\\" + "mod_order.txt")))
			{
				var count = (from _ in File.ReadLines(Path.GetFullPath(_path + "\\" + "mod_order.txt"))
					select _).Count();
				// The search is top-level and the pattern is the exact file name, so this yields
				// the order file's own lines in file order.
				array = (from f in Directory.EnumerateFiles(Path.GetFullPath(_path), "mod_order.txt").SelectMany(File.ReadAllLines)
					select f).ToArray();
				for (var i = 0; i < array.Count(); i++)
				{
					if (File.Exists(Path.GetFullPath(_path + "\\\\" + array[i]) + "\\\\" + "mod.manifest"))
					{
						var strArray = LerXML(Path.GetFullPath(_path + "\\\\" + array[i]));
						dataGridView1.Rows.Add();
						dataGridView1.Rows[i].Cells[1].Value = strArray[0];
						dataGridView1.Rows[i].Cells[2].Value = strArray[1];
						dataGridView1.Rows[i].Cells[3].Value = strArray[2];
						dataGridView1.Rows[i].Cells[4].Value = strArray[3];
						dataGridView1.Rows[i].Cells[5].Value = strArray[4];
						dataGridView1.Rows[i].Cells[6].Value = array[i];
						// Setting a single value fills only cell 0, the check box, and leaves the
						// other cells as written.
						dataGridView1.Rows[i].SetValues(new object[]
						{
							true
						});
					}
				}
			}
			// Starts after the ordered rows, so unlisted mods are appended below them.
			var r = dataGridView1.Rows.Count;
			var dirs = Directory.GetDirectories(Path.GetFullPath(_path), "*", SearchOption.AllDirectories);
			for (var i = 0; i < _directoryCount; i++)
			{
				var modDir = Path.GetFileName(dirs[i]);
				// Folders whose name is already a line of the order file are skipped, as are
				// folders without a manifest; the rest get unchecked rows, with the bare folder
				// name in the hidden column.
				if (Array.IndexOf(array, modDir) == -1 && File.Exists(Path.GetFullPath(dirs[i] + "\\\\" + "mod.manifest")))
				{
					var strArray3 = LerXML(dirs[i]);
					dataGridView1.Rows.Add();
					dataGridView1.Rows[r].Cells[1].Value = strArray3[0];
					dataGridView1.Rows[r].Cells[2].Value = strArray3[1];
					dataGridView1.Rows[r].Cells[3].Value = strArray3[2];
					dataGridView1.Rows[r].Cells[4].Value = strArray3[3];
					dataGridView1.Rows[r].Cells[5].Value = strArray3[4];
					dataGridView1.Rows[r].Cells[6].Value = Path.GetFileName(dirs[i]);
					r++;
				}
			}
			CountEnabledMods();
			dataGridView1.ClearSelection();
		}

		/// <summary>
		/// Removes from the order file each line whose folder or manifest is missing. Each removal
		/// rewrites the whole file through DeleteLinesFromFile, and every line with that same text
		/// goes at once.
		/// </summary>
		private void CheckModsOrderFile()
		{
			var array = new string[0];
			if (File.Exists(Path.GetFullPath(_path + "\\" + "mod_order.txt")))
			{
				var count = (from _ in File.ReadLines(Path.GetFullPath(_path + "\\" + "mod_order.txt"))
					select _).Count();
				array = (from f in Directory.EnumerateFiles(Path.GetFullPath(_path), "mod_order.txt").SelectMany(File.ReadAllLines)
					select f).ToArray();
				for (var i = 0; i < array.Count(); i++)
				{
					if (!Directory.Exists(Path.GetFullPath(_path + "\\\\" + array[i])) || !File.Exists(Path.GetFullPath(_path + "\\\\" + array[i]) + "\\\\" + "mod.manifest"))
					{
						DeleteLinesFromFile(array[i], Path.GetFullPath(_path + "\\" + "mod_order.txt"));
					}
				}
			}
		}

		/// <summary>
		/// Returns five strings in grid column order 1 to 5: name, description, author, version and
		/// created_on. Without a manifest all five stay null and the row shows empty cells. A
		/// missing name falls back to the folder path, and the other missing fields become empty
		/// strings.
		/// </summary>
		private string[] LerXML(string pasta)
		{
			var path = Path.GetFullPath(pasta + "\\" + "mod.manifest");
			string[] s = new string[5];
		
			if (File.Exists(path))
			{
				var doc = new XmlDocument();
				// Keeps Load from fetching external resources that the manifest refers to.
				doc.XmlResolver = null;
				try
				{
					doc.Load(path);
				}
				catch (XmlException)
				{
					// A malformed manifest is read as one with no info, so the mod is listed under
					// its folder.
					doc.LoadXml("<kcd_mod/>");
				}
				if (doc.DocumentElement != null && doc.DocumentElement.SelectSingleNode("/kcd_mod/info/name") == null)
				{
					// For example, a manifest at C:\G\Mods\abc\mod.manifest with no name gives
					// "Folder: C:\G\Mods\abc".
					if (Path.GetDirectoryName(path) != null) s[0] = "Folder: " + Path.GetDirectoryName(path);
				}
				else
				{
					var name = doc.DocumentElement?.SelectSingleNode("/kcd_mod/info/name");
					s[0] = name.InnerText;
				}
				if (doc.DocumentElement?.SelectSingleNode("/kcd_mod/info/description") == null)
				{
					s[1] = "";
				}
				else
				{
					var nameDescription = doc.DocumentElement?.SelectSingleNode("/kcd_mod/info/description");
					s[1] = nameDescription.InnerText;
				}
				if (doc.DocumentElement?.SelectSingleNode("/kcd_mod/info/author") == null)
				{
					s[2] = "";
				}
				else
				{
					var nameAuthor = doc.DocumentElement?.SelectSingleNode("/kcd_mod/info/author");
					s[2] = nameAuthor.InnerText;
				}
				if (doc.DocumentElement?.SelectSingleNode("/kcd_mod/info/version") == null)
				{
					s[3] = "";
				}
				else
				{
					var nameVersion = doc.DocumentElement?.SelectSingleNode("/kcd_mod/info/version");
					s[3] = nameVersion.InnerText;
				}
				if (doc.DocumentElement?.SelectSingleNode("/kcd_mod/info/created_on") == null)
				{
					s[4] = "";
				}
				else
				{
					var nameCO = doc.DocumentElement?.SelectSingleNode("/kcd_mod/info/created_on");
					s[4] = nameCO.InnerText;
				}
			}
			return s;
		}

		/// <summary>
		/// Orders rows by their grid index, with null sorting first; rows at indexes 5 and 2 sort
		/// as 2 then 5.
		/// </summary>
		private static int DataGridViewRowIndexCompare(DataGridViewRow x, DataGridViewRow y)
		{
			if (x == null)
			{
				if (y == null)
				{
					return 0;
				}
				return -1;
			}
			if (y == null)
			{
				return 1;
			}
			var retval = x.Index.CompareTo(y.Index);
			if (retval != 0)
			{
				return retval;
			}
			return x.Index.CompareTo(y.Index);
		}

		private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			CountEnabledMods();
		}

		/// <summary>
		/// EditedFormattedValue includes a click that is not yet committed, so a count run from
		/// CellContentClick already reflects the box just clicked. The total is recomputed as
		/// enabled plus disabled rows, replacing the folder count that Inicio wrote.
		/// </summary>
		private void CountEnabledMods()
		{
			var eChecked = 0;
			var dChecked = 0;
			foreach (var row in ((IEnumerable) dataGridView1.Rows).Cast<DataGridViewRow>())
			{
				if ((bool) row.Cells[0].EditedFormattedValue)
				{
					eChecked++;
				}
				else
				{
					dChecked++;
				}
			}
			lbEnabled.Text = eChecked.ToString();
			lbDIsabled.Text = dChecked.ToString();
			lbTotal.Text = (eChecked + dChecked).ToString();
		}

		/// <summary>
		/// With rows present but none selected, the current cell's row is selected first, so a
		/// single highlighted row can be moved.
		/// </summary>
		private void btUp_Click(object sender, EventArgs e)
		{
			if (dataGridView1.Rows.Count == 0)
			{
				return;
			}

			if (dataGridView1.SelectedRows.Count == 0)
			{
				if (dataGridView1.CurrentCell.RowIndex > -1)
				{
					dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Selected = true;
				}
				else
				{
					return;
				}
			}


			var selectedIndexes = new List<DataGridViewRow>();
			foreach (var r in dataGridView1.SelectedRows.Cast<DataGridViewRow>())
			{
				selectedIndexes.Add(r);
			}

			// Ascending order lets upper rows move first, so each one takes the slot above it
			// before the next row follows. Rows already at the top, and selected rows right under
			// them, are skipped.
			selectedIndexes.Sort(DataGridViewRowIndexCompare);
			for (var i = 0; i <= selectedIndexes.Count - 1; i++)
			{
				var rowToMove = selectedIndexes[i].Index;
				// Trace with rows 0, 1 and 3 selected: i=0 and i=1 are skipped because their
				// indexes are not above i, and at i=2 row 3 moves to 2, so the block at the top
				// stays put.
				if (rowToMove <= i)
				{
					continue;
				}
				dataGridView1.Rows.Remove(selectedIndexes[i]);
				dataGridView1.Rows.Insert(rowToMove - 1, selectedIndexes[i]);
                dataGridView1.CurrentCell.Selected = false;
				dataGridView1.Rows[rowToMove - 1].Selected = true;
			}
			// With one row selected, the current cell follows the moved row.
			if (dataGridView1.SelectedRows.Count == 1)
			{
				dataGridView1.CurrentCell = dataGridView1.Rows[selectedIndexes[0].Index].Cells[0];
			}
		}

		/// <summary>
		/// Same flow as btUp, in the other direction.
		/// </summary>
		private void btDown_Click(object sender, EventArgs e)
		{
			if (dataGridView1.Rows.Count == 0)
			{
				return;
			}
			var rowCount = dataGridView1.Rows.Count;
			if (dataGridView1.SelectedRows.Count == 0)
			{
				if (dataGridView1.CurrentCell.RowIndex > -1)
				{
					dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Selected = true;
				}
				else
				{
					return;
				}
			}
			var selectedIndexes = new List<DataGridViewRow>();
			foreach (var r in dataGridView1.SelectedRows.Cast<DataGridViewRow>())
			{
				selectedIndexes.Add(r);
			}
			selectedIndexes.Sort(DataGridViewRowIndexCompare);
			// Walks from the bottom up for the same reason when moving down. Rows already at the
			// bottom, and selected rows right above them, are skipped.
			for (var i = selectedIndexes.Count - 1; i >= 0; i--)
			{
				var rowToMove = selectedIndexes[i].Index;
                // Trace with 5 rows: selecting rows 3 and 4 moves nothing (4 < 5-2+1 fails, then 3
                // < 5-2+0 fails), while selecting only row 2 passes 2 < 4 and moves it to 3.
                if (rowToMove <= dataGridView1.Rows.Count - 1 && rowToMove < dataGridView1.Rows.Count - selectedIndexes.Count + i)
                {
                    dataGridView1.Rows.Remove(selectedIndexes[i]);
                    if (rowToMove == dataGridView1.Rows.Count)
                    {
                        dataGridView1.Rows.Add();
                    }
                    dataGridView1.Rows[rowToMove].Selected = false;
                    dataGridView1.Rows.Insert(rowToMove + 1, selectedIndexes[i]);
                    dataGridView1.Rows[rowToMove + 1].Selected = true;
                }
			}
		}

		private void btEnableAllMods_Click(object sender, EventArgs e)
		{
			SetAllChecks(true);
			CountEnabledMods();
		}

		/// <summary>
		/// Sets only the check column of each row; callers recount afterwards.
		/// </summary>
		private void SetAllChecks(bool v)
		{
			foreach (var row in ((IEnumerable) dataGridView1.Rows).Cast<DataGridViewRow>())
			{
				dataGridView1.Rows[row.Index].SetValues(new object[]
				{
					v
				});
			}
		}

		private void btDisableAllMods_Click(object sender, EventArgs e)
		{
			SetAllChecks(false);
			CountEnabledMods();
		}

		/// <summary>
		/// The choice goes into settings before Inicio runs, because Inicio copies the saved path
		/// into the box and would otherwise replace the new folder with the old one.
		/// </summary>
		private void btFolder_Click(object sender, EventArgs e)
		{
			using (var dialog = new FolderBrowserDialog())
			{
				if (dialog.ShowDialog() == DialogResult.OK && !string.IsNullOrWhiteSpace(dialog.SelectedPath))
				{
					txtDir.Text = Path.GetFullPath(dialog.SelectedPath);
					SaveGamePath(Path.GetFullPath(dialog.SelectedPath));
					Inicio();
				}
			}
		}

		private void btSave_Click(object sender, EventArgs e)
		{
			SaveMods();
		}

		/// <summary>
		/// Overwrites mod_order.txt with the folder names of checked rows, top to bottom. Unchecked
		/// mods are left out, so on the next load they return as unchecked rows after the listed
		/// ones; with no row checked, the file is emptied.
		/// </summary>
		private void SaveMods()
		{
			using (var outputFile = new StreamWriter(Path.GetFullPath(_path + "\\" + "mod_order.txt")))
			{
				foreach (var row in ((IEnumerable) dataGridView1.Rows).Cast<DataGridViewRow>())
				{
					if ((bool) row.Cells[0].EditedFormattedValue)
					{
						outputFile.WriteLine(row.Cells[6].Value);
					}
				}
				// Flushed so the file already holds the order while the box says it is saved.
				outputFile.Flush();
				MessageBox.Show("Mods Saved!", "Almevo's KDC Mods Manager", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// The menu appears only over a selection. A single row gets the copy items and a single
		/// delete, while several rows get only the group delete; menu_ItemClicked switches on each
		/// item's Name.
		/// </summary>
		private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				if (dataGridView1.SelectedRows.Count > 0)
				{
					// The menu of the last right click is closed by now and is disposed.
					_menu?.Dispose();
					var menu = _menu = new ContextMenuStrip();
					menu.ItemClicked += menu_ItemClicked;
					if (dataGridView1.SelectedRows.Count == 1)
					{
						menu.Items.Add("Copy Name").Name = "CopyMod";
						menu.Items.Add("Copy Description").Name = "CopyDesc";
						menu.Items.Add("Copy Author").Name = "CopyAuthor";
						menu.Items.Add("Copy Version").Name = "CopyVer";
						menu.Items.Add("Copy Date").Name = "CopyDt";
						menu.Items.Add("Copy All").Name = "CopyAll";
						menu.Items.Add("Delete Mod").Name = "DelMod";
					}
					else
					{
						menu.Items.Add("Delete Mods").Name = "DelMods";
					}
					menu.Show(dataGridView1, new Point(e.X, e.Y));
				}
			}
		}

		/// <summary>
		/// The copy items read cells 1 to 5 of the first selected row. CopyAll always includes its
		/// labels, so SetText never gets an empty string there.
		/// </summary>
		private void menu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			var item = e.ClickedItem.Name.ToString();
			switch (item)
			{
				case "CopyMod":
					// SetDataObject also copies an empty field, which SetText refuses with an exception.
					Clipboard.SetDataObject(dataGridView1.Rows[dataGridView1.SelectedRows[0].Index].Cells[1].Value
						.ToString(), true);
					MessageBox.Show("Mod's Name Copied!", "Almevo's KDC Mods Manager", MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk);
					return;
				case "CopyDesc":
					Clipboard.SetDataObject(dataGridView1.Rows[dataGridView1.SelectedRows[0].Index].Cells[2].Value
						.ToString(), true);
					MessageBox.Show("Mod's Description Copied!", "Almevo's KDC Mods Manager", MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk);
					return;
				case "CopyAuthor":
					Clipboard.SetDataObject(dataGridView1.Rows[dataGridView1.SelectedRows[0].Index].Cells[3].Value
						.ToString(), true);
					MessageBox.Show("Mod's Author Copied!", "Almevo's KDC Mods Manager", MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk);
					return;
				case "CopyVer":
					Clipboard.SetDataObject(dataGridView1.Rows[dataGridView1.SelectedRows[0].Index].Cells[4].Value
						.ToString(), true);
					MessageBox.Show("Mod's Version Copied!", "Almevo's KDC Mods Manager", MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk);
					return;
				case "CopyDt":
					Clipboard.SetDataObject(dataGridView1.Rows[dataGridView1.SelectedRows[0].Index].Cells[5].Value
						.ToString(), true);
					MessageBox.Show("Mod's Created On Copied!", "Almevo's KDC Mods Manager", MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk);
					return;
				case "CopyAll":
					Clipboard.SetText("Mod: " +
					                  dataGridView1.Rows[dataGridView1.SelectedRows[0].Index].Cells[1].Value + "\r\n" +
					                  "Description: " +
					                  dataGridView1.Rows[dataGridView1.SelectedRows[0].Index].Cells[2].Value + "\r\n" +
					                  "Author: " + dataGridView1.Rows[dataGridView1.SelectedRows[0].Index].Cells[3]
						                  .Value + "\r\n" + "Version: " +
					                  dataGridView1.Rows[dataGridView1.SelectedRows[0].Index].Cells[4].Value +
					                  "\r\n" + "Created On: " +
					                  dataGridView1.Rows[dataGridView1.SelectedRows[0].Index].Cells[5].Value);
					MessageBox.Show("All Mod's Informations Copied!", "Almevo's KDC Mods Manager",
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				case "DelMod":
					PrepareDelMods(0);
					return;
				case "DelMods":
					PrepareDelMods(1);
					return;
			}
		}

		/// <summary>
		/// mods and row are parallel: mods[k] is a folder name and row[k] is that mod's grid index.
		/// Answering No leaves disk, file and grid untouched.
		/// </summary>
		private void DelMods(string[] mods, int[] row)
		{
			if (MessageBox.Show("The Mods will be deleted from your disk.\r\n" + "Are you sure you want to continue?",
				    "Almevo's KDC Mods Manager", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
			{
				// Each mod's folder is deleted recursively, its line is dropped from the order
				// file when there is one, and then its row is removed. If one step throws, the loop
				// stops there, earlier mods stay deleted, and only the error is shown.
				var deleted = false;
				try
				{
					var i = 0;
					// Indexes are turned into row objects before any removal, because each removal
					// shifts the indexes of the rows below it.
					var rowsToRemove = row.Select(index => dataGridView1.Rows[index]).ToList();
					foreach (var s in mods)
					{
						Directory.Delete(Path.GetFullPath(_path + "\\" + s), true);
						if (File.Exists(Path.GetFullPath(_path + "\\" + "mod_order.txt")))
						{
							DeleteLinesFromFile(s, Path.GetFullPath(_path + "\\" + "mod_order.txt"));
						}
						dataGridView1.Rows.Remove(rowsToRemove[i]);
						i++;
					}
					deleted = true;
				}
				catch (Exception)
				{
					MessageBox.Show("Unable to delete the Mods!", "Almevo's KDC Mods Manager", MessageBoxButtons.OK,
						MessageBoxIcon.Hand);
				}
				finally
				{
					dataGridView1.Refresh();
					dataGridView1.ClearSelection();
					CountEnabledMods();
					if (deleted)
					{
						MessageBox.Show("Mods Deleted!", "Almevo's KDC Mods Manager", MessageBoxButtons.OK,
							MessageBoxIcon.Asterisk);
					}
				}
			}
		}

		/// <summary>
		/// 0 takes the first selected row, and 1 takes every selected row. Both build the folder
		/// names from the hidden column, paired with row indexes, for DelMods.
		/// </summary>
		private void PrepareDelMods(int i)
		{
			int[] delRows;
			switch (i)
			{
				case 0:
				{
					delRows = new int[1];
					var modToDel = new[] {dataGridView1.Rows[dataGridView1.SelectedRows[0].Index].Cells[6].Value.ToString()};
					delRows[0] = dataGridView1.SelectedRows[0].Index;
					DelMods(modToDel, delRows);
					break;
				}
				case 1:
				{
					delRows = new int[dataGridView1.SelectedRows.Count];
					var modsToDel = new string[dataGridView1.SelectedRows.Count];
					var j = 0;
					foreach (var r in dataGridView1.SelectedRows.Cast<DataGridViewRow>())
					{
						modsToDel[j] = r.Cells[6].Value.ToString();
						delRows[j] = r.Index;
						j++;
					}
					DelMods(modsToDel, delRows);
					break;
				}
			}
		}

		/// <summary>
		/// Drops every line exactly equal to the given text, compared case-sensitively, and keeps
		/// the others in order, each followed by Environment.NewLine. For example, lines a, b, a
		/// with "a" removed leave only b. The reader is closed before the file is rewritten.
		/// </summary>
		public void DeleteLinesFromFile(string strLineToDelete, string f)
		{
			string strLine;
			var newContent = "";
			var file = File.OpenText(f);
			while ((strLine = file.ReadLine()) != null)
			{
				if (strLine != strLineToDelete)
				{
					newContent = newContent + strLine + Environment.NewLine;
				}
			}
			file.Close();
			File.WriteAllText(f, newContent);
		}

		private void dataGridView1_KeyUp(object sender, KeyEventArgs e)
		{
			// The Delete key always takes the group delete path, with its confirmation, even for a
			// single selected row.
			if (e.KeyCode == Keys.Delete)
			{
				if (dataGridView1.SelectedRows.Count > 0)
				{
					PrepareDelMods(1);
				}
			}
		}

		private void btRefresh_Click(object sender, EventArgs e)
		{
			// Reloads everything from disk, so unsaved order and check changes are lost.
			Inicio();
		}

		private void imgAbout_Click(object sender, EventArgs e)
		{
			// Each click opens a new, non-modal About window.
			var f = new About();
			f.Show();
		}
	}
}
