/*
 * StatsDialog.OpenCharts fills ten text boxes and several charts from a ProgressStats. The tests
 * read them back by field name. The second test opens and paints the all-zero figures of an
 * unchecked row, and builds the larger StatisticsForm.
 */
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

public class StatisticsTests {
	[Fact]
	public void ChartsShowTheFiguresOfACheck() {
		ProgressStats stats = new ProgressStats {
			TotalBytes = 1000, PrimaryBytes = 700, AvailableBytes = 900, MissingBytes = 100,
			FileCount = 4, CompleteFiles = 3, IncompleteFiles = 1, CompleteFilePercentage = 75f,
			SegmentCount = 10, AvailableSegments = 9, MissingSegments = 1, AvailableSegmentPercentage = 90f,
			PrimaryShare = 70f, PrimaryMissingShare = 30f, PrimaryPercentage = 70f,
			AvailableShare = 90f, AvailableMissingShare = 10f, AvailablePercentage = 90f,
			Servers = new[] { "Main", "Backup" }
		};
		using (StatsDialog dialog = new StatsDialog()) {
			dialog.OpenCharts(stats);
			// The boxes hold, in order: total, primary and available bytes; file count, complete
			// and incomplete files; segment count, available and missing segments; then missing
			// bytes.
			string[] expected = { "1000", "700", "900", "4", "3", "1", "10", "9", "1", "100" };
			string[] boxes = { "textBox13", "textBox14", "textBox15", "textBox16", "textBox17", "textBox18", "textBox19", "textBox20", "textBox21", "textBox22" };
			for (int index = 0; index < boxes.Length; index++) {
				Assert.Equal(expected[index], TestSupport.Get<TextBox>(dialog, boxes[index]).Text);
			}

			DataPointCollection mainServer = TestSupport.Get<Chart>(dialog, "givenGraph").Series[0].Points;
			// The main-server chart plots PrimaryShare 70 against PrimaryMissingShare 30, labelled
			// with two decimals and a percent sign.
			Assert.Equal(70d, mainServer[0].YValue);
			Assert.Equal(30d, mainServer[1].YValue);
			Assert.Contains("70.00 %", mainServer[0].Label);
			// The second point of nopGraph is AvailableMissingShare (10), and ackCodeGraph's first
			// label shows CompleteFilePercentage (75).
			Assert.Equal(10d, TestSupport.Get<Chart>(dialog, "nopGraph").Series[0].Points[1].YValue);
			Assert.Contains("75.00 %", TestSupport.Get<Chart>(dialog, "ackCodeGraph").Series[0].Points[0].Label);
			Assert.Equal(1d, TestSupport.Get<Chart>(dialog, "postRateGraph").Series[0].Points[1].YValue);

			ComboBox servers = TestSupport.Get<ComboBox>(dialog, "comboBoxServers");
			Assert.Equal(2, servers.Items.Count);
			// The server combo lists the names in order and selects the first.
			Assert.Equal("Main", servers.SelectedItem);
		}
	}

	[Fact]
	public void StatisticsOfARowNotYetCheckedOpenWithZeros() {
		using (StatsDialog dialog = new StatsDialog()) {
			dialog.OpenCharts(new BatchItem().GetStats());
			dialog.Show();
			// Show and Refresh make the dialog paint all-zero figures; the test only requires that
			// this throws nothing.
			dialog.Refresh();
			Assert.Equal("0", TestSupport.Get<TextBox>(dialog, "textBox13").Text);
			Assert.NotNull(dialog.Icon);
			dialog.Close();
		}
		using (StatisticsForm larger = new StatisticsForm()) {
			Assert.NotNull(TestSupport.Get<Chart>(larger, "rateGraph"));
		}
	}
}
