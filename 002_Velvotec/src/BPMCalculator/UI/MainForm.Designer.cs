namespace BPMCalculator.UI
{
	partial class MainForm
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.myBPM1Button = new System.Windows.Forms.Button();
            this.myBPM2Button = new System.Windows.Forms.Button();
            this.myCloseButton = new System.Windows.Forms.Button();
            this.myBPM1CopyButton = new System.Windows.Forms.Button();
            this.myBPM2CopyButton = new System.Windows.Forms.Button();
            this.myBPM1NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.myBPM2NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.myStretchLabel = new System.Windows.Forms.Label();
            this.myStretchCopyButton = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.myStatusStrip = new System.Windows.Forms.StatusStrip();
            this.myStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.myEnableTopMostcheckBox = new System.Windows.Forms.CheckBox();
            this.myAboutButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.myBPM1NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myBPM2NumericUpDown)).BeginInit();
            this.myStatusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // myBPM1Button
            // 
            this.myBPM1Button.Location = new System.Drawing.Point(13, 14);
            this.myBPM1Button.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.myBPM1Button.Name = "myBPM1Button";
            this.myBPM1Button.Size = new System.Drawing.Size(130, 40);
            this.myBPM1Button.TabIndex = 0;
            this.myBPM1Button.Text = "BPM1 TAP (&1)";
            this.myBPM1Button.UseVisualStyleBackColor = true;
            this.myBPM1Button.Click += new System.EventHandler(this.myBPM1Button_Click);
            // 
            // myBPM2Button
            // 
            this.myBPM2Button.Location = new System.Drawing.Point(13, 64);
            this.myBPM2Button.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.myBPM2Button.Name = "myBPM2Button";
            this.myBPM2Button.Size = new System.Drawing.Size(130, 40);
            this.myBPM2Button.TabIndex = 1;
            this.myBPM2Button.Text = "BPM2 TAP (&2)";
            this.myBPM2Button.UseVisualStyleBackColor = true;
            this.myBPM2Button.Click += new System.EventHandler(this.myBPM2Button_Click);
            // 
            // myCloseButton
            // 
            this.myCloseButton.Location = new System.Drawing.Point(292, 164);
            this.myCloseButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.myCloseButton.Name = "myCloseButton";
            this.myCloseButton.Size = new System.Drawing.Size(80, 41);
            this.myCloseButton.TabIndex = 2;
            this.myCloseButton.Text = "Close(&C)";
            this.myCloseButton.UseVisualStyleBackColor = true;
            this.myCloseButton.Click += new System.EventHandler(this.myCloseButton_Click);
            // 
            // myBPM1CopyButton
            // 
            this.myBPM1CopyButton.Location = new System.Drawing.Point(319, 14);
            this.myBPM1CopyButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.myBPM1CopyButton.Name = "myBPM1CopyButton";
            this.myBPM1CopyButton.Size = new System.Drawing.Size(53, 40);
            this.myBPM1CopyButton.TabIndex = 6;
            this.myBPM1CopyButton.Text = "COPY";
            this.myBPM1CopyButton.UseVisualStyleBackColor = true;
            this.myBPM1CopyButton.Click += new System.EventHandler(this.myBPM1CopyButton_Click);
            // 
            // myBPM2CopyButton
            // 
            this.myBPM2CopyButton.Location = new System.Drawing.Point(319, 64);
            this.myBPM2CopyButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.myBPM2CopyButton.Name = "myBPM2CopyButton";
            this.myBPM2CopyButton.Size = new System.Drawing.Size(53, 40);
            this.myBPM2CopyButton.TabIndex = 7;
            this.myBPM2CopyButton.Text = "COPY";
            this.myBPM2CopyButton.UseVisualStyleBackColor = true;
            this.myBPM2CopyButton.Click += new System.EventHandler(this.myBPM2CopyButton_Click);
            // 
            // myBPM1NumericUpDown
            // 
            this.myBPM1NumericUpDown.DecimalPlaces = 2;
            this.myBPM1NumericUpDown.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.myBPM1NumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.myBPM1NumericUpDown.Location = new System.Drawing.Point(150, 19);
            this.myBPM1NumericUpDown.Maximum = new decimal(new int[] {
            1316134912,
            2328,
            0,
            0});
            this.myBPM1NumericUpDown.Name = "myBPM1NumericUpDown";
            this.myBPM1NumericUpDown.Size = new System.Drawing.Size(104, 36);
            this.myBPM1NumericUpDown.TabIndex = 8;
            this.myBPM1NumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.myBPM1NumericUpDown.ValueChanged += new System.EventHandler(this.myBPM1NumericUpDown_ValueChanged);
            // 
            // myBPM2NumericUpDown
            // 
            this.myBPM2NumericUpDown.DecimalPlaces = 2;
            this.myBPM2NumericUpDown.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.myBPM2NumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.myBPM2NumericUpDown.Location = new System.Drawing.Point(150, 69);
            this.myBPM2NumericUpDown.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.myBPM2NumericUpDown.Name = "myBPM2NumericUpDown";
            this.myBPM2NumericUpDown.Size = new System.Drawing.Size(104, 36);
            this.myBPM2NumericUpDown.TabIndex = 9;
            this.myBPM2NumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.myBPM2NumericUpDown.ValueChanged += new System.EventHandler(this.myBPM2NumericUpDown_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(50, 127);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 20);
            this.label1.TabIndex = 10;
            this.label1.Text = "ストレッチ率:";
            // 
            // myStretchLabel
            // 
            this.myStretchLabel.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.myStretchLabel.Location = new System.Drawing.Point(145, 122);
            this.myStretchLabel.Name = "myStretchLabel";
            this.myStretchLabel.Size = new System.Drawing.Size(97, 26);
            this.myStretchLabel.TabIndex = 11;
            this.myStretchLabel.Text = "0.00";
            this.myStretchLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // myStretchCopyButton
            // 
            this.myStretchCopyButton.Location = new System.Drawing.Point(319, 114);
            this.myStretchCopyButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.myStretchCopyButton.Name = "myStretchCopyButton";
            this.myStretchCopyButton.Size = new System.Drawing.Size(53, 40);
            this.myStretchCopyButton.TabIndex = 12;
            this.myStretchCopyButton.Text = "COPY";
            this.myStretchCopyButton.UseVisualStyleBackColor = true;
            this.myStretchCopyButton.Click += new System.EventHandler(this.myStretchCopyButton_Click);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(256, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 26);
            this.label3.TabIndex = 13;
            this.label3.Text = "bpm";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(256, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 26);
            this.label4.TabIndex = 14;
            this.label4.Text = "bpm";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(256, 121);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(46, 26);
            this.label5.TabIndex = 15;
            this.label5.Text = "%";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // myStatusStrip
            // 
            this.myStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.myStatusLabel});
            this.myStatusStrip.Location = new System.Drawing.Point(0, 212);
            this.myStatusStrip.Name = "myStatusStrip";
            this.myStatusStrip.Size = new System.Drawing.Size(387, 22);
            this.myStatusStrip.SizingGrip = false;
            this.myStatusStrip.TabIndex = 16;
            this.myStatusStrip.Text = "statusStrip1";
            // 
            // myStatusLabel
            // 
            this.myStatusLabel.Name = "myStatusLabel";
            this.myStatusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // myEnableTopMostcheckBox
            // 
            this.myEnableTopMostcheckBox.AutoSize = true;
            this.myEnableTopMostcheckBox.Location = new System.Drawing.Point(13, 181);
            this.myEnableTopMostcheckBox.Name = "myEnableTopMostcheckBox";
            this.myEnableTopMostcheckBox.Size = new System.Drawing.Size(87, 24);
            this.myEnableTopMostcheckBox.TabIndex = 17;
            this.myEnableTopMostcheckBox.Text = "最前面(&T)";
            this.myEnableTopMostcheckBox.UseVisualStyleBackColor = true;
            this.myEnableTopMostcheckBox.CheckedChanged += new System.EventHandler(this.myEnableTopMostcheckBox_CheckedChanged);
            // 
            // myAboutButton
            // 
            this.myAboutButton.Location = new System.Drawing.Point(204, 166);
            this.myAboutButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.myAboutButton.Name = "myAboutButton";
            this.myAboutButton.Size = new System.Drawing.Size(80, 41);
            this.myAboutButton.TabIndex = 18;
            this.myAboutButton.Text = "About(&A)";
            this.myAboutButton.UseVisualStyleBackColor = true;
            this.myAboutButton.Click += new System.EventHandler(this.myAboutButton_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(387, 234);
            this.Controls.Add(this.myAboutButton);
            this.Controls.Add(this.myEnableTopMostcheckBox);
            this.Controls.Add(this.myStatusStrip);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.myStretchCopyButton);
            this.Controls.Add(this.myStretchLabel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.myBPM2NumericUpDown);
            this.Controls.Add(this.myBPM1NumericUpDown);
            this.Controls.Add(this.myBPM2CopyButton);
            this.Controls.Add(this.myBPM1CopyButton);
            this.Controls.Add(this.myCloseButton);
            this.Controls.Add(this.myBPM2Button);
            this.Controls.Add(this.myBPM1Button);
            this.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "MainForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BPMCalculator";
            ((System.ComponentModel.ISupportInitialize)(this.myBPM1NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myBPM2NumericUpDown)).EndInit();
            this.myStatusStrip.ResumeLayout(false);
            this.myStatusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button myBPM1Button;
		private System.Windows.Forms.Button myBPM2Button;
		private System.Windows.Forms.Button myCloseButton;
        private System.Windows.Forms.Button myBPM1CopyButton;
		private System.Windows.Forms.Button myBPM2CopyButton;
		private System.Windows.Forms.NumericUpDown myBPM1NumericUpDown;
		private System.Windows.Forms.NumericUpDown myBPM2NumericUpDown;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label myStretchLabel;
		private System.Windows.Forms.Button myStretchCopyButton;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.StatusStrip myStatusStrip;
		private System.Windows.Forms.ToolStripStatusLabel myStatusLabel;
		private System.Windows.Forms.CheckBox myEnableTopMostcheckBox;
		private System.Windows.Forms.Button myAboutButton;
	}
}
