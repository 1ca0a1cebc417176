using System.Windows.Forms.DataVisualization.Charting;

public sealed partial class StatsDialog {
	private void InitializeComponent() {
		this.components = new System.ComponentModel.Container();
		this.givenGraph = new Chart();
		this.nopGraph = new Chart();
		this.ackCodeGraph = new Chart();
		this.postRateGraph = new Chart();
		this.groupBox1 = new System.Windows.Forms.GroupBox();
		this.label13 = new System.Windows.Forms.Label();
		this.textBox13 = new System.Windows.Forms.TextBox();
		this.label14 = new System.Windows.Forms.Label();
		this.textBox14 = new System.Windows.Forms.TextBox();
		this.label15 = new System.Windows.Forms.Label();
		this.textBox15 = new System.Windows.Forms.TextBox();
		this.groupBox2 = new System.Windows.Forms.GroupBox();
		this.label16 = new System.Windows.Forms.Label();
		this.textBox16 = new System.Windows.Forms.TextBox();
		this.label17 = new System.Windows.Forms.Label();
		this.textBox17 = new System.Windows.Forms.TextBox();
		this.label18 = new System.Windows.Forms.Label();
		this.textBox18 = new System.Windows.Forms.TextBox();
		this.groupBox3 = new System.Windows.Forms.GroupBox();
		this.label19 = new System.Windows.Forms.Label();
		this.textBox19 = new System.Windows.Forms.TextBox();
		this.label20 = new System.Windows.Forms.Label();
		this.textBox20 = new System.Windows.Forms.TextBox();
		this.label21 = new System.Windows.Forms.Label();
		this.textBox21 = new System.Windows.Forms.TextBox();
		this.groupBox4 = new System.Windows.Forms.GroupBox();
		this.label22 = new System.Windows.Forms.Label();
		this.textBox22 = new System.Windows.Forms.TextBox();
		this.label23 = new System.Windows.Forms.Label();
		this.comboBoxServers = new System.Windows.Forms.ComboBox();
		this.btnReset = new System.Windows.Forms.Button();
		this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
		this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
		this.groupBox1.SuspendLayout();
		this.groupBox2.SuspendLayout();
		this.groupBox3.SuspendLayout();
		this.groupBox4.SuspendLayout();
		this.SuspendLayout();
		// 
		// givenGraph
		// 
		this.givenGraph.ChartAreas.Add(new ChartArea { Name = "ChartArea1" });
		this.givenGraph.Series.Add(new Series { Name = "Series1", ChartType = SeriesChartType.Pie });
		this.givenGraph.Location = new System.Drawing.Point(300, 12);
		this.givenGraph.Name = "givenGraph";
		this.givenGraph.Size = new System.Drawing.Size(160, 205);
		this.givenGraph.TabIndex = 10;
		this.toolTip1.SetToolTip(this.givenGraph, "Bytes on the main server");
		// 
		// nopGraph
		// 
		this.nopGraph.ChartAreas.Add(new ChartArea { Name = "ChartArea1" });
		this.nopGraph.Series.Add(new Series { Name = "Series1", ChartType = SeriesChartType.Pie });
		this.nopGraph.Location = new System.Drawing.Point(470, 12);
		this.nopGraph.Name = "nopGraph";
		this.nopGraph.Size = new System.Drawing.Size(160, 205);
		this.nopGraph.TabIndex = 11;
		this.toolTip1.SetToolTip(this.nopGraph, "Bytes available");
		// 
		// ackCodeGraph
		// 
		this.ackCodeGraph.ChartAreas.Add(new ChartArea { Name = "ChartArea1" });
		this.ackCodeGraph.Series.Add(new Series { Name = "Series1", ChartType = SeriesChartType.Pie });
		this.ackCodeGraph.Location = new System.Drawing.Point(300, 227);
		this.ackCodeGraph.Name = "ackCodeGraph";
		this.ackCodeGraph.Size = new System.Drawing.Size(160, 205);
		this.ackCodeGraph.TabIndex = 12;
		this.toolTip1.SetToolTip(this.ackCodeGraph, "Complete files");
		// 
		// postRateGraph
		// 
		this.postRateGraph.ChartAreas.Add(new ChartArea { Name = "ChartArea1" });
		this.postRateGraph.Series.Add(new Series { Name = "Series1", ChartType = SeriesChartType.Pie });
		this.postRateGraph.Location = new System.Drawing.Point(470, 227);
		this.postRateGraph.Name = "postRateGraph";
		this.postRateGraph.Size = new System.Drawing.Size(160, 205);
		this.postRateGraph.TabIndex = 13;
		this.toolTip1.SetToolTip(this.postRateGraph, "Segments available");
		// 
		// groupBox1
		// 
		this.groupBox1.Controls.Add(this.label13);
		this.groupBox1.Controls.Add(this.textBox13);
		this.groupBox1.Controls.Add(this.label14);
		this.groupBox1.Controls.Add(this.textBox14);
		this.groupBox1.Controls.Add(this.label15);
		this.groupBox1.Controls.Add(this.textBox15);
		this.groupBox1.Location = new System.Drawing.Point(12, 12);
		this.groupBox1.Name = "groupBox1";
		this.groupBox1.Size = new System.Drawing.Size(280, 100);
		this.groupBox1.TabIndex = 0;
		this.groupBox1.TabStop = false;
		this.groupBox1.Text = "Bytes";
		this.label13.AutoSize = true;
		this.label13.Location = new System.Drawing.Point(6, 22);
		this.label13.Name = "label13";
		this.label13.Text = "Total";
		this.textBox13.Location = new System.Drawing.Point(130, 19);
		this.textBox13.Name = "textBox13";
		this.textBox13.ReadOnly = true;
		this.textBox13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.textBox13.Size = new System.Drawing.Size(140, 20);
		this.label14.AutoSize = true;
		this.label14.Location = new System.Drawing.Point(6, 48);
		this.label14.Name = "label14";
		this.label14.Text = "On the main server";
		this.textBox14.Location = new System.Drawing.Point(130, 45);
		this.textBox14.Name = "textBox14";
		this.textBox14.ReadOnly = true;
		this.textBox14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.textBox14.Size = new System.Drawing.Size(140, 20);
		this.label15.AutoSize = true;
		this.label15.Location = new System.Drawing.Point(6, 74);
		this.label15.Name = "label15";
		this.label15.Text = "Available";
		this.textBox15.Location = new System.Drawing.Point(130, 71);
		this.textBox15.Name = "textBox15";
		this.textBox15.ReadOnly = true;
		this.textBox15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.textBox15.Size = new System.Drawing.Size(140, 20);
		// 
		// groupBox2
		// 
		this.groupBox2.Controls.Add(this.label16);
		this.groupBox2.Controls.Add(this.textBox16);
		this.groupBox2.Controls.Add(this.label17);
		this.groupBox2.Controls.Add(this.textBox17);
		this.groupBox2.Controls.Add(this.label18);
		this.groupBox2.Controls.Add(this.textBox18);
		this.groupBox2.Location = new System.Drawing.Point(12, 118);
		this.groupBox2.Name = "groupBox2";
		this.groupBox2.Size = new System.Drawing.Size(280, 100);
		this.groupBox2.TabIndex = 1;
		this.groupBox2.TabStop = false;
		this.groupBox2.Text = "Files";
		this.label16.AutoSize = true;
		this.label16.Location = new System.Drawing.Point(6, 22);
		this.label16.Name = "label16";
		this.label16.Text = "Count";
		this.textBox16.Location = new System.Drawing.Point(130, 19);
		this.textBox16.Name = "textBox16";
		this.textBox16.ReadOnly = true;
		this.textBox16.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.textBox16.Size = new System.Drawing.Size(140, 20);
		this.label17.AutoSize = true;
		this.label17.Location = new System.Drawing.Point(6, 48);
		this.label17.Name = "label17";
		this.label17.Text = "Complete";
		this.textBox17.Location = new System.Drawing.Point(130, 45);
		this.textBox17.Name = "textBox17";
		this.textBox17.ReadOnly = true;
		this.textBox17.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.textBox17.Size = new System.Drawing.Size(140, 20);
		this.label18.AutoSize = true;
		this.label18.Location = new System.Drawing.Point(6, 74);
		this.label18.Name = "label18";
		this.label18.Text = "Incomplete";
		this.textBox18.Location = new System.Drawing.Point(130, 71);
		this.textBox18.Name = "textBox18";
		this.textBox18.ReadOnly = true;
		this.textBox18.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.textBox18.Size = new System.Drawing.Size(140, 20);
		// 
		// groupBox3
		// 
		this.groupBox3.Controls.Add(this.label19);
		this.groupBox3.Controls.Add(this.textBox19);
		this.groupBox3.Controls.Add(this.label20);
		this.groupBox3.Controls.Add(this.textBox20);
		this.groupBox3.Controls.Add(this.label21);
		this.groupBox3.Controls.Add(this.textBox21);
		this.groupBox3.Location = new System.Drawing.Point(12, 224);
		this.groupBox3.Name = "groupBox3";
		this.groupBox3.Size = new System.Drawing.Size(280, 100);
		this.groupBox3.TabIndex = 2;
		this.groupBox3.TabStop = false;
		this.groupBox3.Text = "Segments";
		this.label19.AutoSize = true;
		this.label19.Location = new System.Drawing.Point(6, 22);
		this.label19.Name = "label19";
		this.label19.Text = "Count";
		this.textBox19.Location = new System.Drawing.Point(130, 19);
		this.textBox19.Name = "textBox19";
		this.textBox19.ReadOnly = true;
		this.textBox19.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.textBox19.Size = new System.Drawing.Size(140, 20);
		this.label20.AutoSize = true;
		this.label20.Location = new System.Drawing.Point(6, 48);
		this.label20.Name = "label20";
		this.label20.Text = "Available";
		this.textBox20.Location = new System.Drawing.Point(130, 45);
		this.textBox20.Name = "textBox20";
		this.textBox20.ReadOnly = true;
		this.textBox20.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.textBox20.Size = new System.Drawing.Size(140, 20);
		this.label21.AutoSize = true;
		this.label21.Location = new System.Drawing.Point(6, 74);
		this.label21.Name = "label21";
		this.label21.Text = "Missing";
		this.textBox21.Location = new System.Drawing.Point(130, 71);
		this.textBox21.Name = "textBox21";
		this.textBox21.ReadOnly = true;
		this.textBox21.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.textBox21.Size = new System.Drawing.Size(140, 20);
		// 
		// groupBox4
		// 
		this.groupBox4.Controls.Add(this.label22);
		this.groupBox4.Controls.Add(this.textBox22);
		this.groupBox4.Controls.Add(this.label23);
		this.groupBox4.Controls.Add(this.comboBoxServers);
		this.groupBox4.Location = new System.Drawing.Point(12, 330);
		this.groupBox4.Name = "groupBox4";
		this.groupBox4.Size = new System.Drawing.Size(280, 100);
		this.groupBox4.TabIndex = 3;
		this.groupBox4.TabStop = false;
		this.groupBox4.Text = "Missing bytes and servers";
		this.label22.AutoSize = true;
		this.label22.Location = new System.Drawing.Point(6, 22);
		this.label22.Name = "label22";
		this.label22.Text = "Missing bytes";
		this.textBox22.Location = new System.Drawing.Point(130, 19);
		this.textBox22.Name = "textBox22";
		this.textBox22.ReadOnly = true;
		this.textBox22.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.textBox22.Size = new System.Drawing.Size(140, 20);
		this.label23.AutoSize = true;
		this.label23.Location = new System.Drawing.Point(6, 48);
		this.label23.Name = "label23";
		this.label23.Text = "Servers";
		this.comboBoxServers.Location = new System.Drawing.Point(130, 45);
		this.comboBoxServers.Name = "comboBoxServers";
		this.comboBoxServers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBoxServers.Size = new System.Drawing.Size(140, 20);
		// 
		// btnReset
		// 
		this.btnReset.Location = new System.Drawing.Point(12, 436);
		this.btnReset.Name = "btnReset";
		this.btnReset.Size = new System.Drawing.Size(75, 23);
		this.btnReset.TabIndex = 20;
		this.btnReset.Text = "Reset";
		this.btnReset.UseVisualStyleBackColor = true;
		this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
		// 
		// notifyIcon1
		// 
		this.notifyIcon1.Text = "Statistics";
		// 
		// StatsDialog
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(640, 471);
		this.Controls.Add(this.givenGraph);
		this.Controls.Add(this.nopGraph);
		this.Controls.Add(this.ackCodeGraph);
		this.Controls.Add(this.postRateGraph);
		this.Controls.Add(this.groupBox1);
		this.Controls.Add(this.groupBox2);
		this.Controls.Add(this.groupBox3);
		this.Controls.Add(this.groupBox4);
		this.Controls.Add(this.btnReset);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "StatsDialog";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Statistics";
		this.groupBox1.ResumeLayout(false);
		this.groupBox1.PerformLayout();
		this.groupBox2.ResumeLayout(false);
		this.groupBox2.PerformLayout();
		this.groupBox3.ResumeLayout(false);
		this.groupBox3.PerformLayout();
		this.groupBox4.ResumeLayout(false);
		this.groupBox4.PerformLayout();
		this.ResumeLayout(false);
	}

	private void installWindowIcon() {
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatsDialog));
		this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
		this.notifyIcon1.Icon = this.Icon;
	}

	/// <summary>
	/// Shows the figures of a check: bytes, files and segments in the text boxes, their shares in
	/// the pie charts, and the servers that were used in the combo box.
	/// </summary>
	internal void OpenCharts(ProgressStats stats) {
		textBox13.Text = stats.TotalBytes.ToString();
		textBox14.Text = stats.PrimaryBytes.ToString();
		textBox15.Text = stats.AvailableBytes.ToString();
		textBox22.Text = stats.MissingBytes.ToString();
		textBox16.Text = stats.FileCount.ToString();
		textBox17.Text = stats.CompleteFiles.ToString();
		textBox18.Text = stats.IncompleteFiles.ToString();
		textBox19.Text = stats.SegmentCount.ToString();
		textBox20.Text = stats.AvailableSegments.ToString();
		textBox21.Text = stats.MissingSegments.ToString();
		ShowShares(givenGraph, stats.PrimaryShare, "Main server", stats.PrimaryPercentage, stats.PrimaryMissingShare, "Missing");
		ShowShares(nopGraph, stats.AvailableShare, "Available", stats.AvailablePercentage, stats.AvailableMissingShare, "Missing");
		ShowShares(ackCodeGraph, stats.CompleteFiles, "Complete files", stats.CompleteFilePercentage, stats.IncompleteFiles, "Incomplete files");
		ShowShares(postRateGraph, stats.AvailableSegments, "Available segments", stats.AvailableSegmentPercentage, stats.MissingSegments, "Missing segments");
		comboBoxServers.Items.Clear();
		comboBoxServers.Items.AddRange(stats.Servers);
		if (comboBoxServers.Items.Count > 0) {
			comboBoxServers.SelectedIndex = 0;
		}
	}

	private static void ShowShares(Chart chart, double found, string foundLabel, float percentage, double missing, string missingLabel) {
		DataPointCollection points = chart.Series[0].Points;
		points.Clear();
		points.AddY(found, string.Format("{0} {1:0.00} %", foundLabel, percentage));
		points.AddY(missing, missingLabel);
		chart.Invalidate();
	}

	private void btnReset_Click(object sender, System.EventArgs e) {
		OpenCharts(new ProgressStats());
	}
}
