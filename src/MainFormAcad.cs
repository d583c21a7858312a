/*
 * The Random Insert dialog. The constructor reads the drawing's block names; each handler hands
 * on to MainCodeCommon, which fills the list, applies and saves the settings and checks the
 * input. Insert closes the dialog with OK only when the input passes those checks.
 */
using System;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;

namespace AlviVex
{
    public partial class MainFormAcad : Form
    {
        public MainCodeAcad mMainCode;

        /// <summary>
        /// InitializeComponent runs first so the controls exist before the form is handed to
        /// MainCodeAcad. The block names are read here, before the Load handler calls
        /// CommonDialogLoad.
        /// </summary>
        public MainFormAcad(Document doc)
        {
            InitializeComponent();
            mMainCode = new MainCodeAcad(doc, this);
            mMainCode.ReadAutoCADBlockNames();
        }

        private void MainFormAcad_Load(object sender, EventArgs e)
        {
            mMainCode.CommonDialogLoad();
        }

        /// <summary>
        /// Runs on every close, including the Cancel button and the Escape key, because the
        /// designer makes mCancelButton the form's CancelButton with DialogResult.Cancel.
        /// </summary>
        private void MainFormAcad_FormClosing(object sender, FormClosingEventArgs e)
        {
            mMainCode.CommonFormClosing();
        }

        public void BuildInsertList()
        {
            mMainCode.CommonBuildInsertList();
        }

        private void mFilterTextBox_TextChanged(object sender, EventArgs e)
        {
            // The list is rebuilt on every change to the filter text, and the clear icon shows
            // only while the filter is not empty.
            BuildInsertList();
            mFilterClearPictureBox.Visible = mFilterTextBox.Text.Length > 0;
        }

        private void mFilterClearPictureBox_Click(object sender, EventArgs e)
        {
            // Setting Text to a different value raises TextChanged, which rebuilds the list and
            // hides the clear icon.
            mFilterTextBox.Text = "";
        }

        private void mCheckAllPictureBox_Click(object sender, EventArgs e)
        {
            mMainCode.CommonCheckAllButton_Click();
        }

        private void mCheckNonePictureBox_Click(object sender, EventArgs e)
        {
            mMainCode.CommonUncheckButton_Click();
        }

        public void mBlockCheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // The event args are passed on because ItemCheck is raised before the item's check
            // state changes. e.NewValue holds the state it is about to take.
            mMainCode.CommonBlockCheckedListBox_ItemCheck(e);
        }

        public void mScaleRandomCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            mMainCode.CommonScaleRandomCheckBox_CheckedChanged();
        }

        public void mRotationRandomCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike the scale box, this handler goes straight to CommonEnableRotationControls.
            mMainCode.CommonEnableRotationControls();
        }

        private void mInsertButton_Click(object sender, EventArgs e)
        {
            mMainCode.CommonInsertBlocksButton_Click();
        }

        private void mLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            mMainCode.CommonLinkClicked();
        }
    }
}
