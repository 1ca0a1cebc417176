/*
 * Holds a statistics window that the designer builds: four chart controls, grouped label and
 * text-box pairs, a reset button, a tooltip, a tray icon and a server combo box. The constructor
 * creates those controls and then calls installWindowIcon. Dispose frees the shared component
 * container before the base form tears down its own controls.
 */
using System.Windows.Forms;

public sealed partial class StatsDialog : System.Windows.Forms.Form {
	private System.Windows.Forms.DataVisualization.Charting.Chart givenGraph;
	private System.Windows.Forms.DataVisualization.Charting.Chart nopGraph;
	private System.Windows.Forms.DataVisualization.Charting.Chart ackCodeGraph;
	private System.Windows.Forms.DataVisualization.Charting.Chart postRateGraph;
	private System.ComponentModel.IContainer components;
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

	public StatsDialog() {
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();

		// This runs after InitializeComponent, when the form's controls already exist.
		installWindowIcon();
	}

	protected override void Dispose(bool disposing) {
		// The container is freed only on an explicit Dispose. When disposing is false the
		// finalizer is running, and only the base class cleanup is done.
		if (disposing) {
			if (this.components != null) {
				this.components.Dispose();
			}
		}
		base.Dispose(disposing);
	}
}
