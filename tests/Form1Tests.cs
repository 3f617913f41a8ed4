/*
 * Tests Form1 end to end. Each test builds throwaway game folders with mod folders and manifests,
 * points the saved Path setting at one of them, and shows the form. It then drives buttons, grid
 * rows and context menu items, and checks the grid, the count labels, mod_order.txt and the
 * folders on disk. Private handlers and protected grid and menu methods are reached by reflection.
 * Teardown closes every open form and deletes every folder that Game made.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

namespace WelneVia.Tests
{
	/// <summary>
	/// Drives Form1 as Program starts it, on game folders made under the temp folder. Message boxes
	/// and the folder dialog are answered by a WinForms timer while they are open.
	/// </summary>
	[TestFixture, RequiresSTA]
	public class Form1Tests
	{
		/// <summary>
		/// Binding flags for the non-public instance members that the helpers invoke by reflection.
		/// </summary>
		private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
		/// <summary>
		/// Every game folder made by Game, kept so that teardown can delete it.
		/// </summary>
		private readonly List<string> _games = new List<string>();

		/// <summary>
		/// The settings object is reached through its static Default property by reflection. Tests
		/// write Path before starting the form, then call Reload to read back what was persisted
		/// rather than the in-memory value.
		/// </summary>
		private static ApplicationSettingsBase Settings
		{
			get { return (ApplicationSettingsBase) typeof(Form1).Assembly.GetType("WelneVia.Properties.Settings").GetProperty("Default").GetValue(null, null); }
		}

		[TearDown]
		public void CloseFormsAndDeleteGames()
		{
			// The open forms are copied to a list first, because closing a form removes it from
			// Application.OpenForms while that collection is being enumerated.
			foreach (var form in Application.OpenForms.Cast<Form>().ToList())
			{
				form.Close();
			}
			foreach (var game in _games)
			{
				// The delete is recursive, so mod folders and mod_order.txt go with the game
				// folder.
				Directory.Delete(game, true);
			}
			_games.Clear();
		}

		/// <summary>
		/// Makes a randomly named game folder whose Mods folder holds one manifest per mod. When
		/// order is null, no mod_order.txt is written, so the form's no-order-file path can be
		/// tested.
		/// </summary>
		private string Game(string[] order, params string[] mods)
		{
			var game = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			_games.Add(game);
			Directory.CreateDirectory(Path.Combine(game, "Mods"));
			foreach (var mod in mods)
			{
				AddMod(game, mod);
			}
			if (order != null)
			{
				File.WriteAllLines(Path.Combine(game, "Mods", "mod_order.txt"), order);
			}
			return game;
		}

		private static void AddMod(string game, string mod)
		{
			Directory.CreateDirectory(Path.Combine(game, "Mods", mod));
			// Every field echoes the folder name, so the mod "a" gets "a name", "a description",
			// "a author", "a version" and "a date", which lets assertions tell rows apart.
			File.WriteAllText(Path.Combine(game, "Mods", mod, "mod.manifest"), string.Format(
				"<kcd_mod><info><name>{0} name</name><description>{0} description</description><author>{0} author</author>" +
				"<version>{0} version</version><created_on>{0} date</created_on></info></kcd_mod>", mod));
		}

		private static Form1 Start(string game)
		{
			// The path is stored before the form is built, so the form opens on this folder as it
			// would at launch.
			Settings["Path"] = game;
			var form = new Form1();
			form.Show();
			return form;
		}

		private static DataGridView Grid(Form form)
		{
			return (DataGridView) form.Controls["dataGridView1"];
		}

		private static string[] Folders(Form form)
		{
			// Column 6 holds the folder name, read in the grid's current row order.
			return Grid(form).Rows.Cast<DataGridViewRow>().Select(row => (string) row.Cells[6].Value).ToArray();
		}

		private static bool[] Checks(Form form)
		{
			// EditedFormattedValue is read rather than Value, so a tick that has not yet been
			// committed to the cell still shows.
			return Grid(form).Rows.Cast<DataGridViewRow>().Select(row => (bool) row.Cells[0].EditedFormattedValue).ToArray();
		}

		private static string Counts(Form form)
		{
			// Reads as total/enabled/disabled. With two mods and one listed in the order file, for
			// example, it reads "2/1/1".
			return form.Controls["lbTotal"].Text + "/" + form.Controls["lbEnabled"].Text + "/" + form.Controls["lbDIsabled"].Text;
		}

		private static string[] Order(string game)
		{
			return File.ReadAllLines(Path.Combine(game, "Mods", "mod_order.txt"));
		}

		/// <summary>
		/// The mods left, alike in the grid, in mod_order.txt and on disk.
		/// </summary>
		private static void AssertModsLeft(Form form, string game, params string[] mods)
		{
			// The same list must match the grid order, the order file and the sorted disk listing,
			// so callers only use this when those orders coincide.
			CollectionAssert.AreEqual(mods, Folders(form));
			CollectionAssert.AreEqual(mods, Order(game));
			CollectionAssert.AreEqual(mods, Directory.GetDirectories(Path.Combine(game, "Mods")).Select(Path.GetFileName).OrderBy(name => name));
		}

		private static void Select(Form form, params int[] rows)
		{
			// The selection is cleared first, so exactly the given rows end up selected.
			Grid(form).ClearSelection();
			foreach (var row in rows)
			{
				Grid(form).Rows[row].Selected = true;
			}
		}

		private static void Click(Form form, string button)
		{
			((Button) form.Controls[button]).PerformClick();
		}

		private static void Call(Form form, string handler, EventArgs e)
		{
			// The form passes itself as the sender, as the designer-wired event would.
			typeof(Form1).GetMethod(handler, Private).Invoke(form, new object[] {form, e});
		}

		/// <summary>
		/// Clicks the grid's enable box on a row as the mouse does.
		/// </summary>
		private static void Tick(Form form, int row)
		{
			var grid = Grid(form);
			// The box's rectangle is taken from the displayed cell, so the row must be on screen.
			// The press lands at its centre.
			var cell = grid.GetCellDisplayRectangle(0, row, false);
			var at = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
			foreach (var handler in new[] {"OnMouseDown", "OnMouseUp", "OnMouseClick"})
			{
				// Down, up and click are raised in that order, so the grid's own checkbox handling
				// toggles the cell and commits it, as a real click would.
				typeof(DataGridView).GetMethod(handler, Private).Invoke(grid, new object[] {at});
			}
		}

		/// <summary>
		/// Right-clicks the grid and clicks the named item of the menu that opens. Mono keeps
		/// every tool strip in ToolStripManager's list.
		/// </summary>
		private static void RightClick(Form form, string item)
		{
			// The right click lands at (10, 10), which opens the grid's menu for the current
			// selection.
			Call(form, "dataGridView1_MouseClick", new MouseEventArgs(MouseButtons.Right, 1, 10, 10, 0));
			var strips = (IEnumerable) typeof(ToolStripManager).GetField("toolstrips", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
			// The last visible context menu is taken as the one that just opened. Dead weak
			// references yield null targets, and OfType drops them.
			var menu = strips.Cast<WeakReference>().Select(strip => strip.Target).OfType<ContextMenuStrip>().Last(open => open.Visible);
			// The item is looked up by its name, not its text, and its click is raised through the
			// menu's protected handler.
			menu.GetType().GetMethod("OnItemClicked", Private).Invoke(menu, new object[] {new ToolStripItemClickedEventArgs(menu.Items[item])});
		}

		/// <summary>
		/// Runs the action while a timer clicks the answer, or OK, on each box that opens, after
		/// calling opened, and points the folder dialog at folder.
		/// </summary>
		private static void Answering(string answer, Action action, string folder = null, Action opened = null)
		{
			// A WinForms timer ticks on this thread's message loop, which keeps running inside a
			// modal box, so it can answer the box while action is still blocked in it.
			using (var timer = new Timer {Interval = 50})
			{
				timer.Tick += delegate
				{
					foreach (Form open in Application.OpenForms)
					{
						// A folder dialog is recognised by the private field that links its window
						// to the dialog. It is given the folder path before its OK button is
						// clicked.
						var dialog = open.GetType().GetField("owner", Private)?.GetValue(open) as FolderBrowserDialog;
						if (dialog != null)
						{
							dialog.SelectedPath = folder;
						}
						// OK is also accepted, so plain notices get dismissed even when the answer
						// is Yes or No.
						var button = open.Controls.OfType<Button>().FirstOrDefault(b => b.Text == answer || b.Text == "OK");
						if (button != null)
						{
							if (opened != null)
							{
								// opened runs while the box is still up, so a test can see what
								// the form did before showing it.
								opened();
							}
							button.PerformClick();
							// One box is handled per tick. A box opened after this one is handled
							// on a later tick.
							return;
						}
					}
				};
				timer.Start();
				// If action opens no box, the timer clicks nothing, and it is disposed when action
				// returns.
				action();
			}
		}

		[Test]
		public void StartListsOrderedModsCheckedThenUnlistedOnesAndPrunesTheOrderFile()
		{
			// The order file lists b, a and "gone", which has no folder. The folder "no manifest"
			// has no manifest and must not be listed. c lacks a name and d holds broken XML.
			var game = Game(new[] {"b", "gone", "a"}, "a", "b", "c", "d");
			Directory.CreateDirectory(Path.Combine(game, "Mods", "no manifest"));
			File.WriteAllText(Path.Combine(game, "Mods", "c", "mod.manifest"), "<kcd_mod><info><author>c author</author></info></kcd_mod>");
			File.WriteAllText(Path.Combine(game, "Mods", "d", "mod.manifest"), "<kcd_mod><info><name>d");
			var form = Start(game);
			CollectionAssert.AreEqual(new[] {"b", "a", "c", "d"}, Folders(form));
			CollectionAssert.AreEqual(new[] {true, true, false, false}, Checks(form));
			// Row 1 is a, which comes second because the order file puts b first.
			CollectionAssert.AreEqual(new[] {"a name", "a description", "a author", "a version", "a date"},
				Grid(form).Rows[1].Cells.Cast<DataGridViewCell>().Skip(1).Take(5).Select(cell => cell.Value));
			// With no name in the manifest, the name column shows the folder path and missing
			// fields show as empty.
			CollectionAssert.AreEqual(new[] {"Folder: " + Path.Combine(game, "Mods", "c"), "", "c author", "", ""},
				Grid(form).Rows[2].Cells.Cast<DataGridViewCell>().Skip(1).Take(5).Select(cell => cell.Value));
			CollectionAssert.AreEqual(new[] {"Folder: " + Path.Combine(game, "Mods", "d"), "", "", "", ""},
				Grid(form).Rows[3].Cells.Cast<DataGridViewCell>().Skip(1).Take(5).Select(cell => cell.Value));
			// "gone" is dropped from the file, and the unlisted c and d are not added to it.
			CollectionAssert.AreEqual(new[] {"b", "a"}, Order(game));
		}

		[Test]
		public void StartWithoutOrderFileSortsByFolderAndChecksAll()
		{
			var form = Start(Game(null, "c", "a", "b"));
			CollectionAssert.AreEqual(new[] {"a", "b", "c"}, Folders(form));
			CollectionAssert.AreEqual(new[] {true, true, true}, Checks(form));
		}

		[Test]
		public void StartCreatesAMissingModsFolderAndSavesTheGameFolder()
		{
			var game = Game(null);
			Directory.Delete(Path.Combine(game, "Mods"));
			// With the setting empty, the folder typed into txtDir before Show is the one the form
			// opens, creates Mods in and saves.
			Settings["Path"] = "";
			var form = new Form1();
			form.Controls["txtDir"].Text = game;
			form.Show();
			Assert.IsTrue(Directory.Exists(Path.Combine(game, "Mods")));
			Settings.Reload();
			Assert.AreEqual(game, Settings["Path"]);
		}

		[Test]
		public void StartWhereModsCantBeMadeStopsAndStillSavesTheGameFolder()
		{
			// The game path is a file, so no Mods folder can be created under it. The form's box
			// is answered OK.
			var file = Path.Combine(Game(null), "not a folder");
			File.WriteAllText(file, "");
			Form1 form = null;
			Answering("OK", () => form = Start(file));
			Assert.AreEqual(0, Grid(form).Rows.Count);
			Settings.Reload();
			Assert.AreEqual(file, Settings["Path"]);
		}

		[Test]
		public void FolderButtonShowsSavesAndListsTheChosenGameFolder()
		{
			var form = Start(Game(null, "a"));
			var other = Game(null, "b", "c");
			// The timer points the folder dialog at the other game and clicks OK.
			Answering("OK", () => Click(form, "btFolder"), other);
			Assert.AreEqual(other, form.Controls["txtDir"].Text);
			Settings.Reload();
			Assert.AreEqual(other, Settings["Path"]);
			CollectionAssert.AreEqual(new[] {"b", "c"}, Folders(form));
		}

		[Test]
		public void RefreshListsModsAddedSinceStart()
		{
			var game = Game(new[] {"a"}, "a");
			var form = Start(game);
			AddMod(game, "b");
			Click(form, "btRefresh");
			// The newly added b is not in the order file, so it is listed after a.
			CollectionAssert.AreEqual(new[] {"a", "b"}, Folders(form));
		}

		[Test]
		public void UpAndDownMoveSelectedRowsButNotPastTheEnds()
		{
			var form = Start(Game(new[] {"a", "b", "c", "d"}, "a", "b", "c", "d"));
			// Row 0 is already at the top and stays put, while row 2 moves up past b.
			Select(form, 0, 2);
			Click(form, "btUp");
			CollectionAssert.AreEqual(new[] {"a", "c", "b", "d"}, Folders(form));
			Select(form, 1, 3);
			// Row 3 is already last and stays put, while row 1 moves down, restoring a, b, c, d.
			Click(form, "btDown");
			CollectionAssert.AreEqual(new[] {"a", "b", "c", "d"}, Folders(form));
		}

		[Test]
		public void EnableAllDisableAllAndOneTickUpdateTheCounts()
		{
			var form = Start(Game(new[] {"a"}, "a", "b"));
			// Only a is in the order file, so b starts unchecked.
			Assert.AreEqual("2/1/1", Counts(form));
			Click(form, "btDisableAllMods");
			CollectionAssert.AreEqual(new[] {false, false}, Checks(form));
			Assert.AreEqual("2/0/2", Counts(form));
			Tick(form, 1);
			CollectionAssert.AreEqual(new[] {false, true}, Checks(form));
			Assert.AreEqual("2/1/1", Counts(form));
			Click(form, "btEnableAllMods");
			CollectionAssert.AreEqual(new[] {true, true}, Checks(form));
			Assert.AreEqual("2/2/0", Counts(form));
		}

		[Test]
		public void SaveWritesTheCheckedFoldersInGridOrder()
		{
			var game = Game(new[] {"b", "a"}, "a", "b", "c");
			var form = Start(game);
			// Row 1 is a. Moving it up gives a, b, c, with c unchecked.
			Select(form, 1);
			Click(form, "btUp");
			string[] shown = null;
			// The order file is captured while the confirmation box is open, which shows it is
			// written before the box appears.
			Answering("OK", () => Click(form, "btSave"), opened: () => shown = Order(game));
			CollectionAssert.AreEqual(new[] {"a", "b"}, shown);
			CollectionAssert.AreEqual(new[] {"a", "b"}, Order(game));
		}

		[Test]
		public void CopyItemsPutTheSelectedModsFieldsOnTheClipboard()
		{
			var game = Game(null, "a", "b");
			// a keeps only a name, so its other fields are empty.
			File.WriteAllText(Path.Combine(game, "Mods", "a", "mod.manifest"), "<kcd_mod><info><name>a name</name></info></kcd_mod>");
			var form = Start(game);
			Select(form, 1);
			var copied = new Dictionary<string, string>
			{
				{"CopyMod", "b name"},
				{"CopyDesc", "b description"},
				{"CopyAuthor", "b author"},
				{"CopyVer", "b version"},
				{"CopyDt", "b date"},
				{"CopyAll", "Mod: b name\r\nDescription: b description\r\nAuthor: b author\r\nVersion: b version\r\nCreated On: b date"}
			};
			foreach (var item in copied)
			{
				// Any box that opens is answered OK.
				Answering("OK", () => RightClick(form, item.Key));
				Assert.AreEqual(item.Value, Clipboard.GetText(), item.Key);
			}
			Select(form, 0);
			Answering("OK", () => RightClick(form, "CopyDesc"));
			// Copying an empty field leaves the clipboard empty rather than keeping the previous
			// text.
			Assert.AreEqual("", Clipboard.GetText());
		}

		[Test]
		public void DeleteModAndDeleteModsAnsweredYesRemoveFoldersLinesAndRows()
		{
			var game = Game(new[] {"a", "b", "c", "d", "e"}, "a", "b", "c", "d", "e");
			var form = Start(game);
			Select(form, 1);
			// Deleting b leaves a, c, d, e. Rows 0 and 2 are then a and d.
			Answering("Yes", () => RightClick(form, "DelMod"));
			Select(form, 0, 2);
			Answering("Yes", () => RightClick(form, "DelMods"));
			AssertModsLeft(form, game, "c", "e");
			File.Delete(Path.Combine(game, "Mods", "mod_order.txt"));
			Select(form, 0, 1);
			// With mod_order.txt gone, the delete still removes the rows and folders and does not
			// recreate the file.
			Answering("Yes", () => RightClick(form, "DelMods"));
			CollectionAssert.IsEmpty(Folders(form));
			CollectionAssert.IsEmpty(Directory.GetFileSystemEntries(Path.Combine(game, "Mods")));
		}

		[Test]
		public void DeleteKeyDeletesTheSelectedModsOnlyWhenAnsweredYes()
		{
			var game = Game(new[] {"a", "b", "c"}, "a", "b", "c");
			var form = Start(game);
			Select(form, 0, 2);
			// Answering No must leave the grid, the order file and the folders untouched.
			Answering("No", () => Call(form, "dataGridView1_KeyUp", new KeyEventArgs(Keys.Delete)));
			AssertModsLeft(form, game, "a", "b", "c");
			Select(form, 0, 2);
			Answering("Yes", () => Call(form, "dataGridView1_KeyUp", new KeyEventArgs(Keys.Delete)));
			AssertModsLeft(form, game, "b");
		}

		[Test]
		public void AboutImageOpensTheAboutWindow()
		{
			var form = Start(Game(null));
			// About is shown modeless, so the handler returns with the window still open.
			Call(form, "imgAbout_Click", EventArgs.Empty);
			Assert.IsTrue(Application.OpenForms.Cast<Form>().Any(open => open is About && open.Visible));
		}
	}
}
