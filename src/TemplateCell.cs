/*
 * Paints an integer cell value as a percentage bar in a grid. Paint lets the base image cell draw
 * everything except its content, then fills a gradient bar proportional to the value and writes
 * the number with a suffix over it. GetFormattedValue always returns one shared 100 by 1 bitmap
 * filled red, but because Paint removes ContentForeground, that image is not drawn.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

/// <summary>
/// Grid cell that draws an integer percentage as a gradient progress bar.
/// </summary>
internal sealed class TemplateCell : DataGridViewImageCell {
	private LinearGradientMode gradientMode;
	private LinearGradientBrush gradientBrush;
	private static Image placeholderImage;

	static TemplateCell() {
		placeholderImage = new Bitmap(100, 1, PixelFormat.Format32bppArgb);
	}

	private Color startColor = Color.FromArgb(50, 100, 50);

	public TemplateCell() {
		this.ValueType = typeof(int);
	}

	protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context) {
		using (Graphics graphics = Graphics.FromImage(placeholderImage)) {
			graphics.FillRectangle(Brushes.Red, 0, 0, 100, 1);
		}
		return placeholderImage;
	}

	protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts) {
		// value is a boxed int, matching the ValueType that the constructor sets; any other value,
		// such as the empty value of a new row, paints as 0.
		int percentage = value is int ? (int)value : 0;
		float fraction = percentage / 100f;
		Brush foreBrush = new SolidBrush(cellStyle.ForeColor);
		base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);

		// Example: 50 in a cell 200 wide gives a bar 96 pixels wide, Convert.ToInt32(0.5 * 200 -
		// 4), and text at X + 92, because (200 - 15) / 2 uses integer division. Any positive value
		// gets a bar at least 1 pixel wide.
		if (fraction > 0d) {
			Rectangle barRect = new Rectangle(cellBounds.X + 1, cellBounds.Y + 1, Math.Max(Convert.ToInt32(fraction * cellBounds.Width - 4f), 1), cellBounds.Height - 4);
			// gradientMode is never assigned, so it stays at its default, Horizontal, and the bar
			// shades from dark green on the left to light green on the right.
			gradientBrush = new LinearGradientBrush(barRect, startColor, Color.LightGreen, gradientMode);
			graphics.FillRectangle(gradientBrush, barRect);
			gradientBrush.Dispose();
			graphics.DrawString(percentage.ToString() + StringResolver.ResolveString(838241147), cellStyle.Font, foreBrush, cellBounds.X + (cellBounds.Width - 15) / 2, cellBounds.Y + 2);
			return;
		}

		// When there is no bar, text on the current row uses the selection fore colour, and any
		// other row, or every row while there is no current one, uses the normal fore colour.
		if (this.DataGridView.CurrentRow != null && this.DataGridView.CurrentRow.Index == rowIndex) {
			graphics.DrawString(percentage.ToString() + StringResolver.ResolveString(838241147), cellStyle.Font, new SolidBrush(cellStyle.SelectionForeColor), cellBounds.X + (cellBounds.Width - 15) / 2, cellBounds.Y + 2);
			return;
		}

		graphics.DrawString(percentage.ToString() + StringResolver.ResolveString(838241147), cellStyle.Font, foreBrush, cellBounds.X + (cellBounds.Width - 15) / 2, cellBounds.Y + 2);
	}
}
