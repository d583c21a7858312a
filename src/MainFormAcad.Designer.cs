namespace AlviVex
{
    partial class MainFormAcad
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
            this.mFilterPictureBox = new System.Windows.Forms.PictureBox();
            this.mFilterTextBox = new System.Windows.Forms.TextBox();
            this.mFilterClearPictureBox = new System.Windows.Forms.PictureBox();
            this.mCheckAllPictureBox = new System.Windows.Forms.PictureBox();
            this.mCheckNonePictureBox = new System.Windows.Forms.PictureBox();
            this.mBlockCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.mScaleLabel = new System.Windows.Forms.Label();
            this.mScaleTextBox = new System.Windows.Forms.TextBox();
            this.mScaleRandomCheckBox = new System.Windows.Forms.CheckBox();
            this.mScaleMinLabel = new System.Windows.Forms.Label();
            this.mScaleMinTextBox = new System.Windows.Forms.TextBox();
            this.mScaleMaxLabel = new System.Windows.Forms.Label();
            this.mScaleMaxTextBox = new System.Windows.Forms.TextBox();
            this.mRotationLabel = new System.Windows.Forms.Label();
            this.mRotationTextBox = new System.Windows.Forms.TextBox();
            this.mRotationRandomCheckBox = new System.Windows.Forms.CheckBox();
            this.mHorizontalCheckBox = new System.Windows.Forms.CheckBox();
            this.mVerticalCheckBox = new System.Windows.Forms.CheckBox();
            this.mInsertOptionsGroupBox = new System.Windows.Forms.GroupBox();
            this.mLinkLabel = new System.Windows.Forms.LinkLabel();
            this.mInsertButton = new System.Windows.Forms.Button();
            this.mCancelButton = new System.Windows.Forms.Button();
            this.mInsertOptionsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mFilterPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mFilterClearPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckAllPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckNonePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // mFilterPictureBox
            // 
            this.mFilterPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mFilterPictureBox.Location = new System.Drawing.Point(12, 12);
            this.mFilterPictureBox.Name = "mFilterPictureBox";
            this.mFilterPictureBox.Size = new System.Drawing.Size(20, 20);
            this.mFilterPictureBox.TabIndex = 0;
            // 
            // mFilterTextBox
            // 
            this.mFilterTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.mFilterTextBox.Location = new System.Drawing.Point(38, 12);
            this.mFilterTextBox.Name = "mFilterTextBox";
            this.mFilterTextBox.Size = new System.Drawing.Size(232, 20);
            this.mFilterTextBox.TabIndex = 1;
            this.mFilterTextBox.TextChanged += new System.EventHandler(this.mFilterTextBox_TextChanged);
            // 
            // mFilterClearPictureBox
            // 
            this.mFilterClearPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mFilterClearPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mFilterClearPictureBox.Location = new System.Drawing.Point(276, 12);
            this.mFilterClearPictureBox.Name = "mFilterClearPictureBox";
            this.mFilterClearPictureBox.Size = new System.Drawing.Size(20, 20);
            this.mFilterClearPictureBox.TabIndex = 2;
            this.mFilterClearPictureBox.Click += new System.EventHandler(this.mFilterClearPictureBox_Click);
            // 
            // mCheckAllPictureBox
            // 
            this.mCheckAllPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mCheckAllPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mCheckAllPictureBox.Location = new System.Drawing.Point(326, 12);
            this.mCheckAllPictureBox.Name = "mCheckAllPictureBox";
            this.mCheckAllPictureBox.Size = new System.Drawing.Size(20, 20);
            this.mCheckAllPictureBox.TabIndex = 3;
            this.mCheckAllPictureBox.Click += new System.EventHandler(this.mCheckAllPictureBox_Click);
            // 
            // mCheckNonePictureBox
            // 
            this.mCheckNonePictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mCheckNonePictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mCheckNonePictureBox.Location = new System.Drawing.Point(352, 12);
            this.mCheckNonePictureBox.Name = "mCheckNonePictureBox";
            this.mCheckNonePictureBox.Size = new System.Drawing.Size(20, 20);
            this.mCheckNonePictureBox.TabIndex = 4;
            this.mCheckNonePictureBox.Click += new System.EventHandler(this.mCheckNonePictureBox_Click);
            // 
            // mBlockCheckedListBox
            // 
            this.mBlockCheckedListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.mBlockCheckedListBox.CheckOnClick = true;
            this.mBlockCheckedListBox.IntegralHeight = false;
            this.mBlockCheckedListBox.Location = new System.Drawing.Point(12, 40);
            this.mBlockCheckedListBox.Name = "mBlockCheckedListBox";
            this.mBlockCheckedListBox.Size = new System.Drawing.Size(360, 220);
            this.mBlockCheckedListBox.TabIndex = 5;
            this.mBlockCheckedListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.mBlockCheckedListBox_ItemCheck);
            // 
            // mScaleLabel
            // 
            this.mScaleLabel.AutoSize = true;
            this.mScaleLabel.Location = new System.Drawing.Point(10, 23);
            this.mScaleLabel.Name = "mScaleLabel";
            this.mScaleLabel.TabIndex = 6;
            this.mScaleLabel.Text = "Scale:";
            // 
            // mScaleTextBox
            // 
            this.mScaleTextBox.Location = new System.Drawing.Point(70, 20);
            this.mScaleTextBox.Name = "mScaleTextBox";
            this.mScaleTextBox.Size = new System.Drawing.Size(50, 20);
            this.mScaleTextBox.TabIndex = 7;
            // 
            // mScaleRandomCheckBox
            // 
            this.mScaleRandomCheckBox.AutoSize = true;
            this.mScaleRandomCheckBox.Location = new System.Drawing.Point(130, 22);
            this.mScaleRandomCheckBox.Name = "mScaleRandomCheckBox";
            this.mScaleRandomCheckBox.TabIndex = 8;
            this.mScaleRandomCheckBox.Text = "Random";
            this.mScaleRandomCheckBox.CheckedChanged += new System.EventHandler(this.mScaleRandomCheckBox_CheckedChanged);
            // 
            // mScaleMinLabel
            // 
            this.mScaleMinLabel.AutoSize = true;
            this.mScaleMinLabel.Location = new System.Drawing.Point(10, 49);
            this.mScaleMinLabel.Name = "mScaleMinLabel";
            this.mScaleMinLabel.TabIndex = 9;
            this.mScaleMinLabel.Text = "Min:";
            // 
            // mScaleMinTextBox
            // 
            this.mScaleMinTextBox.Location = new System.Drawing.Point(70, 46);
            this.mScaleMinTextBox.Name = "mScaleMinTextBox";
            this.mScaleMinTextBox.Size = new System.Drawing.Size(50, 20);
            this.mScaleMinTextBox.TabIndex = 10;
            // 
            // mScaleMaxLabel
            // 
            this.mScaleMaxLabel.AutoSize = true;
            this.mScaleMaxLabel.Location = new System.Drawing.Point(130, 49);
            this.mScaleMaxLabel.Name = "mScaleMaxLabel";
            this.mScaleMaxLabel.TabIndex = 11;
            this.mScaleMaxLabel.Text = "Max:";
            // 
            // mScaleMaxTextBox
            // 
            this.mScaleMaxTextBox.Location = new System.Drawing.Point(170, 46);
            this.mScaleMaxTextBox.Name = "mScaleMaxTextBox";
            this.mScaleMaxTextBox.Size = new System.Drawing.Size(50, 20);
            this.mScaleMaxTextBox.TabIndex = 12;
            // 
            // mRotationLabel
            // 
            this.mRotationLabel.AutoSize = true;
            this.mRotationLabel.Location = new System.Drawing.Point(10, 75);
            this.mRotationLabel.Name = "mRotationLabel";
            this.mRotationLabel.TabIndex = 13;
            this.mRotationLabel.Text = "Rotation:";
            // 
            // mRotationTextBox
            // 
            this.mRotationTextBox.Location = new System.Drawing.Point(70, 72);
            this.mRotationTextBox.Name = "mRotationTextBox";
            this.mRotationTextBox.Size = new System.Drawing.Size(50, 20);
            this.mRotationTextBox.TabIndex = 14;
            // 
            // mRotationRandomCheckBox
            // 
            this.mRotationRandomCheckBox.AutoSize = true;
            this.mRotationRandomCheckBox.Location = new System.Drawing.Point(130, 74);
            this.mRotationRandomCheckBox.Name = "mRotationRandomCheckBox";
            this.mRotationRandomCheckBox.TabIndex = 15;
            this.mRotationRandomCheckBox.Text = "Random";
            this.mRotationRandomCheckBox.CheckedChanged += new System.EventHandler(this.mRotationRandomCheckBox_CheckedChanged);
            // 
            // mHorizontalCheckBox
            // 
            this.mHorizontalCheckBox.AutoSize = true;
            this.mHorizontalCheckBox.Location = new System.Drawing.Point(70, 100);
            this.mHorizontalCheckBox.Name = "mHorizontalCheckBox";
            this.mHorizontalCheckBox.TabIndex = 16;
            this.mHorizontalCheckBox.Text = "0/180";
            // 
            // mVerticalCheckBox
            // 
            this.mVerticalCheckBox.AutoSize = true;
            this.mVerticalCheckBox.Location = new System.Drawing.Point(150, 100);
            this.mVerticalCheckBox.Name = "mVerticalCheckBox";
            this.mVerticalCheckBox.TabIndex = 17;
            this.mVerticalCheckBox.Text = "90/270";
            // 
            // mInsertOptionsGroupBox
            // 
            this.mInsertOptionsGroupBox.Controls.Add(this.mScaleLabel);
            this.mInsertOptionsGroupBox.Controls.Add(this.mScaleTextBox);
            this.mInsertOptionsGroupBox.Controls.Add(this.mScaleRandomCheckBox);
            this.mInsertOptionsGroupBox.Controls.Add(this.mScaleMinLabel);
            this.mInsertOptionsGroupBox.Controls.Add(this.mScaleMinTextBox);
            this.mInsertOptionsGroupBox.Controls.Add(this.mScaleMaxLabel);
            this.mInsertOptionsGroupBox.Controls.Add(this.mScaleMaxTextBox);
            this.mInsertOptionsGroupBox.Controls.Add(this.mRotationLabel);
            this.mInsertOptionsGroupBox.Controls.Add(this.mRotationTextBox);
            this.mInsertOptionsGroupBox.Controls.Add(this.mRotationRandomCheckBox);
            this.mInsertOptionsGroupBox.Controls.Add(this.mHorizontalCheckBox);
            this.mInsertOptionsGroupBox.Controls.Add(this.mVerticalCheckBox);
            this.mInsertOptionsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.mInsertOptionsGroupBox.Location = new System.Drawing.Point(12, 268);
            this.mInsertOptionsGroupBox.Name = "mInsertOptionsGroupBox";
            this.mInsertOptionsGroupBox.Size = new System.Drawing.Size(360, 126);
            this.mInsertOptionsGroupBox.TabIndex = 18;
            this.mInsertOptionsGroupBox.Text = "Insert Options";
            // 
            // mLinkLabel
            // 
            this.mLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mLinkLabel.AutoSize = true;
            this.mLinkLabel.Location = new System.Drawing.Point(12, 431);
            this.mLinkLabel.Name = "mLinkLabel";
            this.mLinkLabel.TabIndex = 19;
            this.mLinkLabel.Text = "www.toolvendor.example";
            this.mLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mLinkLabel_LinkClicked);
            // 
            // mInsertButton
            // 
            this.mInsertButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mInsertButton.Location = new System.Drawing.Point(216, 426);
            this.mInsertButton.Name = "mInsertButton";
            this.mInsertButton.Size = new System.Drawing.Size(75, 23);
            this.mInsertButton.TabIndex = 20;
            this.mInsertButton.Text = "Insert";
            this.mInsertButton.UseVisualStyleBackColor = true;
            this.mInsertButton.Click += new System.EventHandler(this.mInsertButton_Click);
            // 
            // mCancelButton
            // 
            this.mCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCancelButton.Location = new System.Drawing.Point(297, 426);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new System.Drawing.Size(75, 23);
            this.mCancelButton.TabIndex = 21;
            this.mCancelButton.Text = "Cancel";
            this.mCancelButton.UseVisualStyleBackColor = true;
            // 
            // MainFormAcad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mCancelButton;
            this.ClientSize = new System.Drawing.Size(384, 461);
            this.Controls.Add(this.mCancelButton);
            this.Controls.Add(this.mInsertButton);
            this.Controls.Add(this.mLinkLabel);
            this.Controls.Add(this.mInsertOptionsGroupBox);
            this.Controls.Add(this.mBlockCheckedListBox);
            this.Controls.Add(this.mCheckNonePictureBox);
            this.Controls.Add(this.mCheckAllPictureBox);
            this.Controls.Add(this.mFilterClearPictureBox);
            this.Controls.Add(this.mFilterTextBox);
            this.Controls.Add(this.mFilterPictureBox);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainFormAcad";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Random Insert";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFormAcad_FormClosing);
            this.Load += new System.EventHandler(this.MainFormAcad_Load);
            this.mInsertOptionsGroupBox.ResumeLayout(false);
            this.mInsertOptionsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mFilterPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mFilterClearPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckAllPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckNonePictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.PictureBox mFilterPictureBox;
        public System.Windows.Forms.TextBox mFilterTextBox;
        public System.Windows.Forms.PictureBox mFilterClearPictureBox;
        public System.Windows.Forms.PictureBox mCheckAllPictureBox;
        public System.Windows.Forms.PictureBox mCheckNonePictureBox;
        public System.Windows.Forms.CheckedListBox mBlockCheckedListBox;
        public System.Windows.Forms.Label mScaleLabel;
        public System.Windows.Forms.TextBox mScaleTextBox;
        public System.Windows.Forms.CheckBox mScaleRandomCheckBox;
        public System.Windows.Forms.Label mScaleMinLabel;
        public System.Windows.Forms.TextBox mScaleMinTextBox;
        public System.Windows.Forms.Label mScaleMaxLabel;
        public System.Windows.Forms.TextBox mScaleMaxTextBox;
        public System.Windows.Forms.Label mRotationLabel;
        public System.Windows.Forms.TextBox mRotationTextBox;
        public System.Windows.Forms.CheckBox mRotationRandomCheckBox;
        public System.Windows.Forms.CheckBox mHorizontalCheckBox;
        public System.Windows.Forms.CheckBox mVerticalCheckBox;
        public System.Windows.Forms.GroupBox mInsertOptionsGroupBox;
        public System.Windows.Forms.LinkLabel mLinkLabel;
        public System.Windows.Forms.Button mInsertButton;
        public System.Windows.Forms.Button mCancelButton;
    }
}
