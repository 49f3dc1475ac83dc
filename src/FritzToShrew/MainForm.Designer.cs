namespace FritzToShrew
{
	partial class MainForm
	{
		/// <summary>Designer variable used to keep track of non-visual components.</summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Panel LogoInnerPanel;
		private System.Windows.Forms.Panel LogoOuterPanel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox text_src;
		private System.Windows.Forms.TextBox text_dst;
		private System.Windows.Forms.Button btt_selSource;
		private System.Windows.Forms.Button btt_selDest;
		private System.Windows.Forms.Button btt_convert;
		private System.Windows.Forms.OpenFileDialog ofdSource;
		private System.Windows.Forms.SaveFileDialog sfdDest;
		private System.Windows.Forms.Label label3;
		
		/// <summary>Clean up any resources being used.</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.LogoInnerPanel = new System.Windows.Forms.Panel();
			this.LogoOuterPanel = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.text_src = new System.Windows.Forms.TextBox();
			this.text_dst = new System.Windows.Forms.TextBox();
			this.btt_selSource = new System.Windows.Forms.Button();
			this.btt_selDest = new System.Windows.Forms.Button();
			this.btt_convert = new System.Windows.Forms.Button();
			this.ofdSource = new System.Windows.Forms.OpenFileDialog();
			this.sfdDest = new System.Windows.Forms.SaveFileDialog();
			this.label3 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.LogoInnerPanel.SuspendLayout();
			this.LogoOuterPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = global::FritzToShrew.Properties.Resources.fritz_to_shrew;
			this.pictureBox1.Location = new System.Drawing.Point(12, 12);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(48, 48);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// LogoInnerPanel
			// 
			this.LogoInnerPanel.BackColor = System.Drawing.Color.White;
			this.LogoInnerPanel.Controls.Add(this.label3);
			this.LogoInnerPanel.Controls.Add(this.pictureBox1);
			this.LogoInnerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.LogoInnerPanel.Location = new System.Drawing.Point(0, 0);
			this.LogoInnerPanel.Name = "LogoInnerPanel";
			this.LogoInnerPanel.Size = new System.Drawing.Size(594, 70);
			this.LogoInnerPanel.TabIndex = 1;
			// 
			// LogoOuterPanel
			// 
			this.LogoOuterPanel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.LogoOuterPanel.Controls.Add(this.LogoInnerPanel);
			this.LogoOuterPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.LogoOuterPanel.Location = new System.Drawing.Point(0, 0);
			this.LogoOuterPanel.Name = "LogoOuterPanel";
			this.LogoOuterPanel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.LogoOuterPanel.Size = new System.Drawing.Size(594, 71);
			this.LogoOuterPanel.TabIndex = 2;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(11, 91);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(115, 13);
			this.label1.TabIndex = 3;
			this.label1.Text = "FritzVPN Konfig.-Datei:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 149);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(155, 13);
			this.label2.TabIndex = 4;
			this.label2.Text = "Speichern für ShrewVPN unter:";
			// 
			// text_src
			// 
			this.text_src.Location = new System.Drawing.Point(14, 107);
			this.text_src.Name = "text_src";
			this.text_src.Size = new System.Drawing.Size(516, 20);
			this.text_src.TabIndex = 5;
			// 
			// text_dst
			// 
			this.text_dst.Location = new System.Drawing.Point(15, 165);
			this.text_dst.Name = "text_dst";
			this.text_dst.Size = new System.Drawing.Size(515, 20);
			this.text_dst.TabIndex = 6;
			// 
			// btt_selSource
			// 
			this.btt_selSource.Location = new System.Drawing.Point(537, 107);
			this.btt_selSource.Name = "btt_selSource";
			this.btt_selSource.Size = new System.Drawing.Size(45, 20);
			this.btt_selSource.TabIndex = 7;
			this.btt_selSource.Text = "...";
			this.btt_selSource.UseVisualStyleBackColor = true;
			this.btt_selSource.Click += new System.EventHandler(this.btt_selSource_Click);
			// 
			// btt_selDest
			// 
			this.btt_selDest.Location = new System.Drawing.Point(537, 165);
			this.btt_selDest.Name = "btt_selDest";
			this.btt_selDest.Size = new System.Drawing.Size(45, 20);
			this.btt_selDest.TabIndex = 8;
			this.btt_selDest.Text = "...";
			this.btt_selDest.UseVisualStyleBackColor = true;
			this.btt_selDest.Click += new System.EventHandler(this.btt_selDest_Click);
			// 
			// btt_convert
			// 
			this.btt_convert.Location = new System.Drawing.Point(434, 208);
			this.btt_convert.Name = "btt_convert";
			this.btt_convert.Size = new System.Drawing.Size(148, 32);
			this.btt_convert.TabIndex = 9;
			this.btt_convert.Text = "Konvertieren!";
			this.btt_convert.UseVisualStyleBackColor = true;
			this.btt_convert.Click += new System.EventHandler(this.btt_convert_Click);
			// 
			// ofdSource
			// 
			this.ofdSource.Filter = "FritzVPN Client Config (*.cfg)|vpnuser*.cfg";
			// 
			// sfdDest
			// 
			this.sfdDest.DefaultExt = "vpn";
			this.sfdDest.Filter = "ShrewVPN Config File (*.vpn)|*.vpn";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(66, 12);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(252, 42);
			this.label3.TabIndex = 1;
			this.label3.Text = "FritzToShrew";
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(594, 256);
			this.Controls.Add(this.btt_convert);
			this.Controls.Add(this.btt_selDest);
			this.Controls.Add(this.btt_selSource);
			this.Controls.Add(this.text_dst);
			this.Controls.Add(this.text_src);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.LogoOuterPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FritzToShrew 1.0";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.LogoInnerPanel.ResumeLayout(false);
			this.LogoInnerPanel.PerformLayout();
			this.LogoOuterPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
