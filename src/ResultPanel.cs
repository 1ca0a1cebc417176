/*
 * Draws a grid of square coloured cells, one for each entry in cellBrushes, laid out left to right
 * and wrapped at the control's width. Resizing grows the height when the current size cannot hold
 * every cell. Mouse movement tracks which cell lies under the pointer, repainting and raising
 * hoverChanged whenever that cell changes or the pointer leaves.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

public sealed partial class ResultPanel : System.Windows.Forms.UserControl {
	private EventHandler hoverChanged;
	/// <summary>
	/// This is the client area, taken in the constructor and again on each resize.
	/// </summary>
	private Rectangle panelBounds;
	private System.ComponentModel.IContainer components;
	/// <summary>
	/// There is one brush per cell, in paint order. A null entry paints white, and Brushes.Violet
	/// paints a split red and green cell.
	/// </summary>
	private Brush[] cellBrushes = new Brush[1];
	private Point hoverCell = new Point(-1, -1);
	private Rectangle cellRect = default(Rectangle);
	private Rectangle selectionRect = default(Rectangle);

	private static int cellSize = 15;

	public ResultPanel() {
		InitializeComponent();
		panelBounds = this.ClientRectangle;
		InitializeCells();
		ResetCells();
	}

	protected override void OnResize(EventArgs e) {
		base.OnResize(e);
		panelBounds = this.ClientRectangle;
		int columns = Math.Max(this.Size.Width / cellSize, 1);
		int rows = this.Size.Height / cellSize;
		// Example: width 150 and height 30 give 10 columns by 2 rows, which is 20 cells. With 40
		// brushes, rows becomes 4 and the height becomes 63. The resize that this new size raises
		// then finds 4 rows enough and stops.
		if (rows * columns < cellBrushes.Length) {
			rows = (cellBrushes.Length + columns - 1) / columns;
			this.Size = new Size(this.Size.Width, rows * cellSize + 3);
		}
	}

	protected override void OnMouseDown(MouseEventArgs e) {
		base.OnMouseDown(e);
	}

	protected override void OnMouseUp(MouseEventArgs e) {
		base.OnMouseUp(e);
	}

	protected override void OnMouseLeave(EventArgs e) {
		base.OnMouseLeave(e);
		hoverCell.X = hoverCell.Y = -1;
		if (hoverChanged != null) {
			hoverChanged.Invoke(null, e);
		}
	}

	protected override void OnMouseMove(MouseEventArgs e) {
		base.OnMouseMove(e);
		if (!panelBounds.Contains(e.Location)) {
			if (hoverCell.X == -1 || hoverCell.Y == -1) {
				return;
			}
			hoverCell.X = hoverCell.Y = -1;
		}
		else {
			int column = e.X / cellSize;
			int row = e.Y / cellSize;
			// Example: a pointer at (50, 30) gives column 3 and row 2. Moving within that same
			// cell returns without repainting or raising the event.
			if (column == hoverCell.X && row == hoverCell.Y) {
				return;
			}
			hoverCell.X = column;
			hoverCell.Y = row;
		}
		this.Refresh();
		if (hoverChanged != null) {
			hoverChanged.Invoke(null, e);
		}
	}

	protected override void OnPaintBackground(PaintEventArgs e) {
	}

	protected override void OnPaint(PaintEventArgs e) {
		Graphics graphics = e.Graphics;
		graphics.FillRectangle(Brushes.White, 0, 0, this.Size.Width, this.Size.Height);
		e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
		int x = 0;
		int y = 0;
		for (int index = 0; index < cellBrushes.Length; index++) {
			cellRect.X = x;
			cellRect.Y = y;
			Brush brush = cellBrushes[index] == null ? Brushes.White : cellBrushes[index];
			// Violet marks a split cell: the upper-left triangle is drawn IndianRed and the
			// lower-right triangle ForestGreen.
			if (brush != Brushes.Violet) {
				graphics.FillRectangle(brush, cellRect);
			}
			else {
				Point[] upperTriangle = new Point[3];
				upperTriangle[0] = new Point(cellRect.Left, cellRect.Top);
				upperTriangle[1] = new Point(cellRect.Right, cellRect.Top);
				upperTriangle[2] = new Point(cellRect.Left, cellRect.Bottom);
				Point[] lowerTriangle = new Point[3];
				lowerTriangle[0] = new Point(cellRect.Right, cellRect.Top);
				lowerTriangle[1] = new Point(cellRect.Left, cellRect.Bottom);
				lowerTriangle[2] = new Point(cellRect.Right, cellRect.Bottom);
				graphics.FillPolygon(Brushes.IndianRed, upperTriangle);
				graphics.FillPolygon(Brushes.ForestGreen, lowerTriangle);
			}
			cellRect.X = x;
			cellRect.Y = y;
			graphics.DrawRectangle(Pens.AliceBlue, cellRect);
			// The row wraps when one more cell would cross the right edge. With width 100, cells
			// start at x 0, 15, 30, 45, 60 and 75, and the next row starts 15 lower.
			if (x + cellSize + cellSize > this.Bounds.Width) {
				x = 0;
				y += cellSize;
			}
			else {
				x += cellSize;
			}
		}
	}

	protected override void Dispose(bool disposing) {
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}
