using System.Windows.Forms.DataVisualization.Charting;

public sealed partial class StatisticsForm {
	private void InitializeComponent() {
		this.components = new System.ComponentModel.Container();
		this.givenGraph = new Chart();
		this.nopGraph = new Chart();
		this.ackCodeGraph = new Chart();
		this.postRateGraph = new Chart();
		this.rateGraph = new Chart();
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
		this.groupBox5 = new System.Windows.Forms.GroupBox();
		this.label24 = new System.Windows.Forms.Label();
		this.textBox23 = new System.Windows.Forms.TextBox();
		this.label25 = new System.Windows.Forms.Label();
		this.textBox24 = new System.Windows.Forms.TextBox();
		this.label26 = new System.Windows.Forms.Label();
		this.textBox25 = new System.Windows.Forms.TextBox();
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
		this.groupBox5.SuspendLayout();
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
		// rateGraph
		// 
		this.rateGraph.ChartAreas.Add(new ChartArea { Name = "ChartArea1" });
		this.rateGraph.Series.Add(new Series { Name = "Series1", ChartType = SeriesChartType.Pie });
		this.rateGraph.Location = new System.Drawing.Point(300, 442);
		this.rateGraph.Name = "rateGraph";
		this.rateGraph.Size = new System.Drawing.Size(160, 205);
		this.rateGraph.TabIndex = 14;
		this.toolTip1.SetToolTip(this.rateGraph, "Speed");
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
		// groupBox5
		// 
		this.groupBox5.Controls.Add(this.label24);
		this.groupBox5.Controls.Add(this.textBox23);
		this.groupBox5.Controls.Add(this.label25);
		this.groupBox5.Controls.Add(this.textBox24);
		this.groupBox5.Controls.Add(this.label26);
		this.groupBox5.Controls.Add(this.textBox25);
		this.groupBox5.Location = new System.Drawing.Point(12, 436);
		this.groupBox5.Name = "groupBox5";
		this.groupBox5.Size = new System.Drawing.Size(280, 100);
		this.groupBox5.TabIndex = 4;
		this.groupBox5.TabStop = false;
		this.groupBox5.Text = "Speed";
		this.label24.AutoSize = true;
		this.label24.Location = new System.Drawing.Point(6, 22);
		this.label24.Name = "label24";
		this.label24.Text = "Current";
		this.textBox23.Location = new System.Drawing.Point(130, 19);
		this.textBox23.Name = "textBox23";
		this.textBox23.ReadOnly = true;
		this.textBox23.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.textBox23.Size = new System.Drawing.Size(140, 20);
		this.label25.AutoSize = true;
		this.label25.Location = new System.Drawing.Point(6, 48);
		this.label25.Name = "label25";
		this.label25.Text = "Average";
		this.textBox24.Location = new System.Drawing.Point(130, 45);
		this.textBox24.Name = "textBox24";
		this.textBox24.ReadOnly = true;
		this.textBox24.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.textBox24.Size = new System.Drawing.Size(140, 20);
		this.label26.AutoSize = true;
		this.label26.Location = new System.Drawing.Point(6, 74);
		this.label26.Name = "label26";
		this.label26.Text = "Peak";
		this.textBox25.Location = new System.Drawing.Point(130, 71);
		this.textBox25.Name = "textBox25";
		this.textBox25.ReadOnly = true;
		this.textBox25.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.textBox25.Size = new System.Drawing.Size(140, 20);
		// 
		// btnReset
		// 
		this.btnReset.Location = new System.Drawing.Point(12, 542);
		this.btnReset.Name = "btnReset";
		this.btnReset.Size = new System.Drawing.Size(75, 23);
		this.btnReset.TabIndex = 20;
		this.btnReset.Text = "Reset";
		this.btnReset.UseVisualStyleBackColor = true;
		// 
		// notifyIcon1
		// 
		this.notifyIcon1.Text = "Statistics";
		// 
		// StatisticsForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(640, 577);
		this.Controls.Add(this.givenGraph);
		this.Controls.Add(this.nopGraph);
		this.Controls.Add(this.ackCodeGraph);
		this.Controls.Add(this.postRateGraph);
		this.Controls.Add(this.rateGraph);
		this.Controls.Add(this.groupBox1);
		this.Controls.Add(this.groupBox2);
		this.Controls.Add(this.groupBox3);
		this.Controls.Add(this.groupBox4);
		this.Controls.Add(this.groupBox5);
		this.Controls.Add(this.btnReset);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "StatisticsForm";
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
		this.groupBox5.ResumeLayout(false);
		this.groupBox5.PerformLayout();
		this.ResumeLayout(false);
	}

	private void installWindowIcon() {
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatisticsForm));
		this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
		this.notifyIcon1.Icon = this.Icon;
	}
}
