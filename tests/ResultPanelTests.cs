/*
 * ResultPanel draws one square cell per file, coloured by that file's state, and sizes its height
 * to the rows its cells need. Paint calls OnPaint into a bitmap so the tests can sample pixels at
 * chosen spots.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

public class ResultPanelTests {
	private static Bitmap Paint(ResultPanel panel) {
		Bitmap bitmap = new Bitmap(panel.Width, panel.Height);
		using (Graphics graphics = Graphics.FromImage(bitmap)) {
			TestSupport.Call(panel, "OnPaint", new PaintEventArgs(graphics, new Rectangle(Point.Empty, panel.Size)));
		}
		return bitmap;
	}

	[Fact]
	public void CellsShowTheStateOfEachFile() {
		using (ResultPanel panel = new ResultPanel()) {
			panel.Size = new Size(100, 45);
			panel.SetItemCount(4);
			// Cells are 15 pixels wide, so x 7, 22, 37 and 48 to 57 fall in cells 0 to 3. State 0
			// stays white, 1 is IndianRed, 2 is ForestGreen, and 3 is split, red at the top and
			// green at the bottom.
			panel.SetItemState(1, 1);
			panel.SetItemState(2, 2);
			panel.SetItemState(3, 3);
			using (Bitmap bitmap = Paint(panel)) {
				Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(7, 7).ToArgb());
				Assert.Equal(Color.IndianRed.ToArgb(), bitmap.GetPixel(22, 7).ToArgb());
				Assert.Equal(Color.ForestGreen.ToArgb(), bitmap.GetPixel(37, 7).ToArgb());
				Assert.Equal(Color.IndianRed.ToArgb(), bitmap.GetPixel(48, 3).ToArgb());
				Assert.Equal(Color.ForestGreen.ToArgb(), bitmap.GetPixel(57, 12).ToArgb());
			}

			// After the count changes, cell 1 paints white again, so its earlier state is gone.
			panel.SetItemCount(2);
			using (Bitmap bitmap = Paint(panel)) {
				Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(22, 7).ToArgb());
			}
		}
	}
	[Fact]
	public void PanelHoldsEveryCellAndFindsTheOneUnderThePointer() {
		using (ResultPanel panel = new ResultPanel()) {
			// Ten columns hold 25 cells in three rows, the last one part filled.
			panel.SetItemCount(25);
			panel.Size = new Size(150, 15);
			// At 15 pixels per cell, 150 pixels gives 10 columns, and 25 cells need 3 rows. The
			// panel sets its height to 3 * 15 + 3 = 48, whatever height was asked for.
			Assert.Equal(3 * 15 + 3, panel.Height);

			panel.Size = new Size(300, 60);
			TestSupport.Call(panel, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 160, 40, 0));
			// At width 300 there are 20 columns; the point (160, 40) falls in column 160 / 15 =
			// 10, row 40 / 15 = 2.
			Assert.Equal(new Point(10, 2), TestSupport.Get<Point>(panel, "hoverCell"));

			// A panel narrower than one cell holds one cell a row.
			panel.SetItemCount(2);
			panel.Size = new Size(10, 15);
			Assert.Equal(2 * 15 + 3, panel.Height);
		}
	}
}
