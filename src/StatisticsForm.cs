/*
 * Holds a larger statistics window that the designer builds: five chart controls, five groups of
 * label and text-box pairs, a reset button, a tooltip, a tray icon and a server combo box.
 * Construction creates every control first and then calls installWindowIcon. Dispose releases the
 * component container and then the form itself.
 */
using System.Windows.Forms;

public sealed partial class StatisticsForm : System.Windows.Forms.Form {
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.DataVisualization.Charting.Chart givenGraph;
	private System.Windows.Forms.DataVisualization.Charting.Chart nopGraph;
	private System.Windows.Forms.DataVisualization.Charting.Chart ackCodeGraph;
	private System.Windows.Forms.DataVisualization.Charting.Chart postRateGraph;
	private System.Windows.Forms.GroupBox groupBox1;
	private System.Windows.Forms.Label label13;
	private System.Windows.Forms.Label label14;
	private System.Windows.Forms.Label label15;
	private System.Windows.Forms.TextBox textBox13;
	private System.Windows.Forms.TextBox textBox14;
	private System.Windows.Forms.TextBox textBox15;
	private System.Windows.Forms.GroupBox groupBox2;
	private System.Windows.Forms.Label label16;
	private System.Windows.Forms.TextBox textBox16;
	private System.Windows.Forms.Label label17;
	private System.Windows.Forms.TextBox textBox17;
	private System.Windows.Forms.Label label18;
	private System.Windows.Forms.TextBox textBox18;
	private System.Windows.Forms.GroupBox groupBox3;
	private System.Windows.Forms.Label label19;
	private System.Windows.Forms.TextBox textBox19;
	private System.Windows.Forms.Label label20;
	private System.Windows.Forms.TextBox textBox20;
	private System.Windows.Forms.Label label21;
	private System.Windows.Forms.TextBox textBox21;
	private System.Windows.Forms.Button btnReset;
	private System.Windows.Forms.GroupBox groupBox4;
	private System.Windows.Forms.Label label22;
	private System.Windows.Forms.Label label23;
	private System.Windows.Forms.TextBox textBox22;
	private System.Windows.Forms.ToolTip toolTip1;
	private System.Windows.Forms.NotifyIcon notifyIcon1;
	private System.Windows.Forms.ComboBox comboBoxServers;
	private System.Windows.Forms.GroupBox groupBox5;
	private System.Windows.Forms.Label label24;
	private System.Windows.Forms.TextBox textBox23;
	private System.Windows.Forms.Label label25;
	private System.Windows.Forms.TextBox textBox24;
	private System.Windows.Forms.Label label26;
	private System.Windows.Forms.TextBox textBox25;
	/// <summary>
	/// This is the fifth chart, added to the four that StatsDialog also declares under the same
	/// names.
	/// </summary>
	private System.Windows.Forms.DataVisualization.Charting.Chart rateGraph;

	public StatisticsForm() {
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();

		// This is called only after InitializeComponent, so the form and its controls are
		// constructed first.
		installWindowIcon();
	}

	protected override void Dispose(bool disposing) {
		// This follows the standard dispose pattern. The component container is released only when
		// disposing is true, because during finalization other managed objects may already have
		// been collected.
		if (disposing) {
			if (this.components != null) {
				this.components.Dispose();
			}
		}
		base.Dispose(disposing);
	}
}
