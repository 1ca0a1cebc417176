/// <summary>
/// An image column whose new cells are created from a TemplateCell instead of the default image
/// cell.
/// </summary>
public sealed class ImageCellColumn : System.Windows.Forms.DataGridViewImageColumn {
	public ImageCellColumn() {
		this.CellTemplate = new TemplateCell();
	}
}
