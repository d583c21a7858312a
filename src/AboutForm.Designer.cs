namespace AlviVex
{
    partial class AboutForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
            this.mLinkLabel = new System.Windows.Forms.LinkLabel();
            this.mPictureBox = new System.Windows.Forms.PictureBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.mEmailLinkLabel = new System.Windows.Forms.LinkLabel();
            this.mCloseButton = new System.Windows.Forms.Button();
            this.textBox3 = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.mPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // mLinkLabel
            // 
            this.mLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mLinkLabel.AutoSize = true;
            this.mLinkLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mLinkLabel.Location = new System.Drawing.Point(19, 164);
            this.mLinkLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.mLinkLabel.Name = "mLinkLabel";
            this.mLinkLabel.Size = new System.Drawing.Size(165, 20);
            this.mLinkLabel.TabIndex = 8;
            this.mLinkLabel.TabStop = true;
            this.mLinkLabel.Text = "www.plugins.example";
            this.mLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mLinkLabel_LinkClicked);
            // 
            // mPictureBox
            // 
            this.mPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("mPictureBox.Image")));
            this.mPictureBox.InitialImage = ((System.Drawing.Image)(resources.GetObject("mPictureBox.InitialImage")));
            this.mPictureBox.Location = new System.Drawing.Point(22, 10);
            this.mPictureBox.Margin = new System.Windows.Forms.Padding(2);
            this.mPictureBox.Name = "mPictureBox";
            this.mPictureBox.Size = new System.Drawing.Size(135, 146);
            this.mPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.mPictureBox.TabIndex = 9;
            this.mPictureBox.TabStop = false;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Location = new System.Drawing.Point(187, 20);
            this.textBox1.Margin = new System.Windows.Forms.Padding(2);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(232, 35);
            this.textBox1.TabIndex = 10;
            this.textBox1.Text = "AEC BIM Tools are free to use plug-ins created by Sample Author.";
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.SystemColors.Control;
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox2.Location = new System.Drawing.Point(187, 88);
            this.textBox2.Margin = new System.Windows.Forms.Padding(2);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(232, 40);
            this.textBox2.TabIndex = 11;
            this.textBox2.Text = "Please feel free to use and if you would like similar tools for yourself or your organization, please contact me through email:";
            // 
            // mEmailLinkLabel
            // 
            this.mEmailLinkLabel.AutoSize = true;
            this.mEmailLinkLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mEmailLinkLabel.Location = new System.Drawing.Point(215, 136);
            this.mEmailLinkLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.mEmailLinkLabel.Name = "mEmailLinkLabel";
            this.mEmailLinkLabel.Size = new System.Drawing.Size(186, 20);
            this.mEmailLinkLabel.TabIndex = 12;
            this.mEmailLinkLabel.TabStop = true;
            this.mEmailLinkLabel.Text = "info@plugins.example";
            this.mEmailLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mEmailLinkLabel_LinkClicked);
            // 
            // mCloseButton
            // 
            this.mCloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mCloseButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.mCloseButton.Location = new System.Drawing.Point(359, 167);
            this.mCloseButton.Margin = new System.Windows.Forms.Padding(2);
            this.mCloseButton.Name = "mCloseButton";
            this.mCloseButton.Size = new System.Drawing.Size(56, 19);
            this.mCloseButton.TabIndex = 13;
            this.mCloseButton.Text = "Close";
            this.mCloseButton.UseVisualStyleBackColor = true;
            this.mCloseButton.Click += new System.EventHandler(this.mCloseButton_Click);
            // 
            // textBox3
            // 
            this.textBox3.BackColor = System.Drawing.SystemColors.Control;
            this.textBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox3.Location = new System.Drawing.Point(187, 61);
            this.textBox3.Margin = new System.Windows.Forms.Padding(2);
            this.textBox3.Multiline = true;
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(232, 23);
            this.textBox3.TabIndex = 14;
            this.textBox3.Text = "© Copyright 2021 AEC BIM Tools Ltd.";
            this.textBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // AboutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(426, 196);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.mCloseButton);
            this.Controls.Add(this.mEmailLinkLabel);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.mPictureBox);
            this.Controls.Add(this.mLinkLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AEC BIM Tools - About";
            ((System.ComponentModel.ISupportInitialize)(this.mPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.LinkLabel mLinkLabel;
        private System.Windows.Forms.PictureBox mPictureBox;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.LinkLabel mEmailLinkLabel;
        private System.Windows.Forms.Button mCloseButton;
        private System.Windows.Forms.TextBox textBox3;
    }
}
