using System.IO;
using System.Windows.Forms;
using Xunit;

public class MainWindowTests {
	[Fact]
	public void MainWindowIsCreatedWithItsResources() {
		TestSupport.UseFreshDataFolder();
		using (MainForm2 form = new MainForm2()) {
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
			TestSupport.Call(form, "mainForm_DragDrop", grid, new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.All));

			Assert.Equal(2, grid.Rows.Count);
			Assert.Equal(first, ((BatchItem)grid.Rows[0].Tag).GetFilename());
			Assert.Equal(Path.GetFileName(second), grid.Rows[1].Cells[1].Value);
			Assert.Equal(0, ((BatchItem)grid.Rows[0].Tag).GetStats().TotalBytes);
			Button startButton = TestSupport.Get<Button>(form, "startButton");
			Assert.True(startButton.Enabled);

			grid.CurrentCell = grid.Rows[0].Cells[1];
			TestSupport.Call(form, "rowListGridContextMenu_ItemClicked", null, new ToolStripItemClickedEventArgs(TestSupport.Get<ToolStripMenuItem>(form, "menuRemove")));
			Assert.Equal(1, grid.Rows.Count);
			Assert.Equal(second, ((BatchItem)grid.Rows[0].Tag).GetFilename());

			TestSupport.Call(form, "rowListGridContextMenu_ItemClicked", null, new ToolStripItemClickedEventArgs(TestSupport.Get<ToolStripMenuItem>(form, "menuClearRows")));
			Assert.Equal(0, grid.Rows.Count);
			Assert.False(startButton.Enabled);
		}
	}

	[Fact]
	public void SettingsAreSavedWhenTheMainWindowCloses() {
		TestSupport.UseFreshDataFolder();
		NZBcc.Properties.Settings settings = NZBcc.Properties.Settings.Default;
		settings.communityeffort = true;
		settings.Save();
		using (MainForm2 form = new MainForm2()) {
			settings.communityeffort = false;
			TestSupport.Call(form, "form1_FormClosing", form, new FormClosingEventArgs(CloseReason.UserClosing, false));
			settings.communityeffort = true;
			settings.Reload();
			Assert.False(settings.communityeffort);
		}
		settings.communityeffort = true;
		settings.Save();
	}
}
