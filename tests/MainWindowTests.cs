using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class MainWindowTests {
	[Fact]
	public void MainWindowIsCreatedWithItsResources() {
		TestSupport.UseFreshDataFolder();
		using (MainForm2 form = new MainForm2()) {
			// The tree list holds 14 images, which covers the indices 8 to 13 that the check
			// handlers set.
			Assert.Equal(14, TestSupport.Get<ImageList>(form, "treeImages").Images.Count);
			Assert.Equal(4, TestSupport.Get<ImageList>(form, "ResultImages").Images.Count);
			Assert.NotNull(TestSupport.Get<Button>(form, "browseButton").Image);
			Assert.NotNull(TestSupport.Get<Button>(form, "settingsButton").Image);
			Assert.NotNull(form.Icon);
		}
	}

	[Fact]
	public void DroppedFilesBecomeRowsThatTheMenuRemoves() {
		TestSupport.UseFreshDataFolder();
		string first = TestSupport.WriteTempFile(TestSupport.TwoFileNzb);
		string second = TestSupport.WriteTempFile(TestSupport.TwoFileNzb);
		using (MainForm2 form = new MainForm2()) {
			DataGridView grid = TestSupport.Get<DataGridView>(form, "rowListGrid");
			DataObject data = new DataObject(DataFormats.FileDrop, new[] { first, second });
			// Calling the drop handler with the grid as sender adds one row per dropped path, in
			// order.
			TestSupport.Call(form, "mainForm_DragDrop", grid, new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.All));

			Assert.Equal(2, grid.Rows.Count);
			// The row's Tag keeps the full path, while cell 1 shows only the file name.
			Assert.Equal(first, ((BatchItem)grid.Rows[0].Tag).GetFilename());
			Assert.Equal(Path.GetFileName(second), grid.Rows[1].Cells[1].Value);
			// A row that has not been checked yet reports zero bytes.
			Assert.Equal(0, ((BatchItem)grid.Rows[0].Tag).GetStats().TotalBytes);
			Button startButton = TestSupport.Get<Button>(form, "startButton");
			Assert.True(startButton.Enabled);

			// The completion cells paint with no current row, and with no value.
			grid.CurrentCell = null;
			grid.Rows[1].Cells[3].Value = null;
			using (Bitmap bitmap = new Bitmap(grid.Width, grid.Height)) {
				// DrawToBitmap runs the cell painting; the test only requires that it throws
				// nothing.
				grid.DrawToBitmap(bitmap, new Rectangle(Point.Empty, grid.Size));
			}

			// menuRemove acts on the current row, so setting the current cell to row 0 removes the
			// first file.
			grid.CurrentCell = grid.Rows[0].Cells[1];
			TestSupport.Call(form, "rowListGridContextMenu_ItemClicked", null, new ToolStripItemClickedEventArgs(TestSupport.Get<ToolStripMenuItem>(form, "menuRemove")));
			Assert.Equal(1, grid.Rows.Count);
			Assert.Equal(second, ((BatchItem)grid.Rows[0].Tag).GetFilename());

			TestSupport.Call(form, "rowListGridContextMenu_ItemClicked", null, new ToolStripItemClickedEventArgs(TestSupport.Get<ToolStripMenuItem>(form, "menuClearRows")));
			Assert.Equal(0, grid.Rows.Count);
			// Clearing all rows disables the start button again.
			Assert.False(startButton.Enabled);
		}
	}

	/// <summary>
	/// form1_FormClosing saves the settings. Reload then reads them back from disk, so the next
	/// form sees what was stored rather than values left in memory.
	/// </summary>
	private static void CloseMainWindow() {
		using (MainForm2 form = new MainForm2()) {
			TestSupport.Call(form, "form1_FormClosing", form, new FormClosingEventArgs(CloseReason.UserClosing, false));
		}
		NZBcc.Properties.Settings.Default.Reload();
	}

	[Fact]
	public void SettingsAreSavedWhenTheMainWindowCloses() {
		TestSupport.UseFreshDataFolder();
		CloseMainWindow();
		using (ServerListForm shown = new ServerListForm()) {
			// In a fresh data folder the defaults are Head mode, with traversal and community
			// effort on and rewrite off.
			Assert.Equal(MainForm2.DownloadMode.Head, shown.GetDownloadMode());
			Assert.True(shown.IsServerTraversal());
			Assert.True(shown.IsCommunityEffort());
			Assert.False(shown.rewriteCheck.Checked);
			TestSupport.Get<CheckBox>(shown, "traversalCheck").Checked = false;
			shown.DialogResult = DialogResult.OK;
			// Closing with OK applies the unchecked traversal box. The main window closing after
			// it must keep that value rather than overwrite it.
			TestSupport.Call(shown, "ServerListForm_FormClosing", shown, new FormClosingEventArgs(CloseReason.UserClosing, false));
		}
		CloseMainWindow();
		using (ServerListForm confirmed = new ServerListForm()) {
			Assert.False(confirmed.IsServerTraversal());
			Assert.Equal(MainForm2.DownloadMode.Head, confirmed.GetDownloadMode());
		}
	}

	[Fact]
	public void AboutBoxShowsTheAssemblysCopyrightAndCompany() {
		using (AboutForm about = new AboutForm()) {
			Assembly program = typeof(AboutForm).Assembly;
			// Both labels must match the assembly attributes exactly.
			Assert.Equal(((AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(program, typeof(AssemblyCopyrightAttribute))).Copyright, TestSupport.Get<Label>(about, "copyrightLabel").Text);
			Assert.Equal(((AssemblyCompanyAttribute)Attribute.GetCustomAttribute(program, typeof(AssemblyCompanyAttribute))).Company, TestSupport.Get<Label>(about, "authorLabel").Text);
		}
	}
}
