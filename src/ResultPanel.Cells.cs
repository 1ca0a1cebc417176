using System.Drawing;

public sealed partial class ResultPanel {
	/// <summary>
	/// The brush of each state that SetItemState takes: 0 not checked (white), 1 missing (red),
	/// 2 found (green), 3 found with the help of another server (the split cell).
	/// </summary>
	private static readonly Brush[] stateBrushes = { null, Brushes.IndianRed, Brushes.ForestGreen, Brushes.Violet };

	private void InitializeComponent() {
		this.SuspendLayout();
		this.Name = "ResultPanel";
		this.Size = new System.Drawing.Size(150, 150);
		this.ResumeLayout(false);
	}

	private void InitializeCells() {
		cellRect.Size = new Size(cellSize, cellSize);
		selectionRect.Size = new Size(cellSize, cellSize);
	}

	private void ResetCells() {
		for (int index = 0; index < cellBrushes.Length; index++) {
			cellBrushes[index] = null;
		}
		this.Invalidate();
	}

	public void SetItemCount(int count) {
		cellBrushes = new Brush[count];
		ResetCells();
	}

	public void SetItemState(int index, int state) {
		cellBrushes[index] = stateBrushes[state];
		this.Invalidate();
	}
}
