/*
 * Holds the dialog state and logic shared by the random block insert: block names, the checked
 * selection, and the scale and rotation options. CommonDialogLoad restores the form from saved
 * Settings, builds sorted mAllNames from the form's mMainCode.mInsertItems, and rechecks the saved
 * names. CommonBuildInsertList refilters the list and keeps checks through SaveCheckedNames.
 * CommonInsertBlocksButton_Click validates input into the fields the AutoCAD subclass reads while
 * inserting, and CommonFormClosing writes the form's values back to Settings. The item map must be
 * filled before CommonDialogLoad runs, because every list build looks up each name in it.
 */
using AlviVex.Properties;
using Autodesk.AutoCAD.Runtime;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Windows.Forms;

namespace AlviVex
{
    public class MainCodeCommon
    {
        /// <summary>
        /// Dialog this code reads and writes; the subclass constructor sets it, and every method
        /// that touches controls needs it.
        /// </summary>
        public MainFormAcad mForm;
        /// <summary>
        /// Block name to item map; list and tree builds index it with each name in mAllNames, so
        /// every such name must be a key.
        /// </summary>
        public Dictionary<string, InsertItem> mInsertItems;
        /// <summary>
        /// Names checked when the list is rebuilt or Insert is pressed; InsertBlocks picks from
        /// these at random.
        /// </summary>
        public List<string> mInsertNames;
        /// <summary>
        /// Names to show as checked across filtering; loaded from and saved to Settings.BlockNames.
        /// </summary>
        public StringCollection mDefaultInsertNames;
        /// <summary>
        /// Sorted block names in the order the list box shows them.
        /// </summary>
        public List<string> mAllNames;
        public bool mScaleRandom;
        public bool mRotationRandom;
        public double mScale = 1.0;
        /// <summary>
        /// Default random scale range of 0.5 to 1.0, replaced when Insert validates the min and max
        /// boxes.
        /// </summary>
        public double mScaleMin = 0.5;
        public double mScaleMax = 1.0;
        public double mRotation = 1.0;
        public double mRotationMin = 0.0;
        public double mRotationMax = 2.0 * Math.PI;
        /// <summary>
        /// Horizontal adds 0 and 180, vertical 90 and 270, to mOrthoAngles in InsertCommon.
        /// </summary>
        public bool mHorizontal;
        public bool mVertical;
        /// <summary>
        /// Rebuilt by InsertCommon; empty when neither orthogonal flag is set.
        /// </summary>
        protected List<double> mOrthoAngles = new List<double>();
        /// <summary>
        /// One ToolTip per control or control group; CommonDialogLoad assigns their text.
        /// </summary>
        private ToolTip mToolTipSelectItems = new ToolTip();
        private ToolTip mToolTipCheckAll = new ToolTip();
        private ToolTip mToolTipCheckNone = new ToolTip();
        private ToolTip mToolTipFilter = new ToolTip();
        private ToolTip mToolTipItemList = new ToolTip();
        private ToolTip mToolTipOptionsGroupBox = new ToolTip();
        private ToolTip mToolTipScaleTextBox = new ToolTip();
        private ToolTip mToolTipRotationTextBox = new ToolTip();
        private ToolTip mToolTipScaleRandomCheckBox = new ToolTip();
        private ToolTip mToolTipRotationRandomCheckBox = new ToolTip();
        private ToolTip mToolTipScaleMinTextBox = new ToolTip();
        private ToolTip mToolTipScaleMaxTextBox = new ToolTip();
        private ToolTip mToolTipHorizontalCheckBox = new ToolTip();
        private ToolTip mToolTipVerticalCheckBox = new ToolTip();


        public MainCodeCommon()
        {
            mInsertItems = new Dictionary<string, InsertItem>();
        }


        /// <summary>
        /// Must run after mHorizontal and mVertical are set and before inserting. Replacing the
        /// list keeps angles from an earlier run from piling up; both flags set gives 0, 180, 90,
        /// 270.
        /// </summary>
        public void InsertCommon()
        {
            mOrthoAngles = new List<double>();
            if (mHorizontal)
            {
                mOrthoAngles.Add(0.0);
                mOrthoAngles.Add(180.0);
            }
            if (mVertical)
            {
                mOrthoAngles.Add(90.0);
                mOrthoAngles.Add(270.0);
            }
        }


        /// <summary>
        /// Restores size and title, sets tooltips, lists the names, restores the options from
        /// Settings, then rechecks saved names. The form handlers are called directly with null
        /// arguments after each group of values is set, so they run once for the restored state.
        /// </summary>
        public void CommonDialogLoad()
        {
            mForm.Width = Settings.Default.Width;
            mForm.Height = Settings.Default.Height;
            mForm.Text = mForm.Text + string.Format(" [{0} {1}]", Resources.Version, Resources.Date);
            mToolTipCheckAll.SetToolTip(mForm.mCheckAllPictureBox, "Check All");
            mToolTipCheckNone.SetToolTip(mForm.mCheckNonePictureBox, "Check None");
            mToolTipOptionsGroupBox.SetToolTip(mForm.mInsertOptionsGroupBox, "Specify fixed or random block scaling and rotation");
            mToolTipSelectItems.SetToolTip(mForm.mBlockCheckedListBox, "Select one or more blocks\nThen specify Scale and Rotation options");
            string filterToolTip = "Enter one or more keywords (seperated by a comma) to filter the Blocks List by name.";
            mToolTipFilter.SetToolTip(mForm.mFilterPictureBox, filterToolTip);
            mToolTipFilter.SetToolTip(mForm.mFilterTextBox, filterToolTip);
            mToolTipScaleTextBox.SetToolTip(mForm.mScaleTextBox, "Specify a fixed scale");
            mToolTipScaleRandomCheckBox.SetToolTip(mForm.mScaleRandomCheckBox, "Check to enable random scale");
            mToolTipScaleMinTextBox.SetToolTip(mForm.mScaleMinTextBox, "Specify the minimum random scale");
            mToolTipScaleMaxTextBox.SetToolTip(mForm.mScaleMaxTextBox, "Specify the maximum random scale");
            mToolTipRotationTextBox.SetToolTip(mForm.mRotationTextBox, "Specify a fixed rotation angle");
            mToolTipRotationRandomCheckBox.SetToolTip(mForm.mRotationRandomCheckBox, "Check to enable random rotation angles");
            mToolTipHorizontalCheckBox.SetToolTip(mForm.mHorizontalCheckBox, "Randomly select either 0 or 180 degree rotation angle");
            mToolTipVerticalCheckBox.SetToolTip(mForm.mVerticalCheckBox, "Randomly select either 90 or 270 degree rotation angle");
            mForm.mFilterClearPictureBox.Visible = false;
            // Sorted with the default string comparer, so the list shows names in that order
            // whatever order the block table gave.
            mForm.mMainCode.mAllNames = new List<string>();
            foreach (KeyValuePair<string, InsertItem> kvp in mForm.mMainCode.mInsertItems)
            {
                mForm.mMainCode.mAllNames.Add(kvp.Key);
            }
            mForm.mMainCode.mAllNames.Sort();
            // The list shows each InsertItem through its mName.
            mForm.mBlockCheckedListBox.DisplayMember = "mName";
            mForm.BuildInsertList();
            mForm.mBlockCheckedListBox_ItemCheck(null, null);
            mForm.mScaleRandomCheckBox.Checked = Settings.Default.ScaleRandom;
            mForm.mScaleTextBox.Text = Settings.Default.Scale.ToString();
            mForm.mScaleMinTextBox.Text = Settings.Default.ScaleMin.ToString();
            mForm.mScaleMaxTextBox.Text = Settings.Default.ScaleMax.ToString();
            mForm.mScaleRandomCheckBox_CheckedChanged(null, null);
            mForm.mRotationRandomCheckBox.Checked = Settings.Default.RotationRandom;
            mForm.mHorizontalCheckBox.Checked = Settings.Default.RotationHorizontal;
            mForm.mVerticalCheckBox.Checked = Settings.Default.RotationVertical;
            // The saved rotation is shown in degrees with no decimal places.
            mForm.mRotationTextBox.Text = Converter.AngleToString(Settings.Default.Rotation, AngularUnitFormat.Degrees, 0);
            mForm.mRotationRandomCheckBox_CheckedChanged(null, null);
            // A saved name with no exact match in the list, such as a block absent from this
            // drawing, is skipped because FindStringExact returns -1.
            mForm.mMainCode.mDefaultInsertNames = Settings.Default.BlockNames;
            if (mForm.mMainCode.mDefaultInsertNames != null)
            {
                foreach (string defaultInsertName in mForm.mMainCode.mDefaultInsertNames)
                {
                    int index = mForm.mBlockCheckedListBox.FindStringExact(defaultInsertName);
                    if (index >= 0)
                    {
                        mForm.mBlockCheckedListBox.SetItemChecked(index, value: true);
                    }
                }
            }
        }


        /// <summary>
        /// Opens a fixed web page through the shell, so the system's default handler shows it.
        /// </summary>
        public void CommonLinkClicked()
        {
            string url = "https://www.toolvendor.example";
            Process.Start(new ProcessStartInfo
            {
                UseShellExecute = true,
                FileName = url
            });
        }


        /// <summary>
        /// Rebuilds mDefaultInsertNames from the visible checked items plus earlier names that are
        /// not in the list. Example: previous {A, B}, the filter shows only A and it is unchecked,
        /// so the result is {B}.
        /// </summary>
        public void SaveCheckedNames()
        {
            StringCollection previousNames = mDefaultInsertNames;
            mDefaultInsertNames = new StringCollection();
            foreach (InsertItem checkedItem in mForm.mBlockCheckedListBox.CheckedItems)
            {
                mDefaultInsertNames.Add(checkedItem.mName);
            }
            // Names that the filter hides keep their checks.
            if (previousNames != null)
            {
                foreach (string name in previousNames)
                {
                    if (mForm.mBlockCheckedListBox.FindStringExact(name) < 0)
                    {
                        mDefaultInsertNames.Add(name);
                    }
                }
            }
        }


        /// <summary>
        /// Checks must be saved before Items.Clear, which drops the check state. mInsertNames
        /// records what was checked, and the list is refilled from mAllNames with saved names
        /// rechecked.
        /// </summary>
        public void CommonBuildInsertList()
        {
            SaveCheckedNames();
            mInsertNames = new List<string>();
            foreach (InsertItem checkedItem in mForm.mBlockCheckedListBox.CheckedItems)
            {
                mDefaultInsertNames.Add(checkedItem.mName);
                mInsertNames.Add(checkedItem.mName);
            }
            mForm.mBlockCheckedListBox.Items.Clear();
            // Uppercased here; ContainsFilterWord uppercases the name too, so matching ignores
            // case.
            string filter = mForm.mFilterTextBox.Text.Trim().ToUpper();
            foreach (string name in mAllNames)
            {
                InsertItem insertItem = mInsertItems[name];
                // An empty filter shows every block.
                if (filter.Equals("") || ContainsFilterWord(insertItem.mName, filter))
                {
                    int index = mForm.mBlockCheckedListBox.Items.Add(insertItem);
                    if (mDefaultInsertNames.IndexOf(insertItem.mName) >= 0)
                    {
                        mForm.mBlockCheckedListBox.SetItemChecked(index, value: true);
                    }
                }
            }
        }


        /// <summary>
        /// Same save and filter walk as the list build, sending each matching item to
        /// AddItemToTree.
        /// </summary>
        public void CommonBuildInsertTree()
        {
            SaveCheckedNames();
            mInsertNames = new List<string>();
            string filter = mForm.mFilterTextBox.Text.Trim().ToUpper();
            foreach (string name in mAllNames)
            {
                InsertItem insertItem = mInsertItems[name];
                if (filter.Equals("") || ContainsFilterWord(insertItem.mName, filter))
                {
                    AddItemToTree(insertItem);
                }
            }
        }


        private void AddItemToTree(InsertItem insertItem)
        {
        }


        /// <summary>
        /// Random scale enables the min and max boxes and disables the fixed box; unchecking
        /// reverses this.
        /// </summary>
        public void CommonScaleRandomCheckBox_CheckedChanged()
        {
            mForm.mScaleTextBox.Enabled = !mForm.mScaleRandomCheckBox.Checked;
            mForm.mScaleMinTextBox.Enabled = mForm.mScaleRandomCheckBox.Checked;
            mForm.mScaleMaxTextBox.Enabled = mForm.mScaleRandomCheckBox.Checked;
        }


        /// <summary>
        /// The orthogonal boxes only matter for random rotation, matching InsertBlocks, which reads
        /// them only when rotation is random.
        /// </summary>
        public void CommonEnableRotationControls()
        {
            mForm.mRotationTextBox.Enabled = !mForm.mRotationRandomCheckBox.Checked;
            mForm.mHorizontalCheckBox.Enabled = mForm.mRotationRandomCheckBox.Checked;
            mForm.mVerticalCheckBox.Enabled = mForm.mRotationRandomCheckBox.Checked;
        }


        public void CommonBlockCheckedListBox_ItemCheck(ItemCheckEventArgs e)
        {
            int count = mForm.mBlockCheckedListBox.CheckedItems.Count;
            CheckState? newValue = e?.NewValue;
        }


        /// <summary>
        /// Acts only on items now in the list; names hidden by the filter keep their state.
        /// </summary>
        public void CommonCheckAllButton_Click()
        {
            for (int i = 0; i < mForm.mBlockCheckedListBox.Items.Count; i++)
            {
                mForm.mBlockCheckedListBox.SetItemChecked(i, value: true);
            }
        }


        public void CommonUncheckButton_Click()
        {
            for (int i = 0; i < mForm.mBlockCheckedListBox.Items.Count; i++)
            {
                mForm.mBlockCheckedListBox.SetItemChecked(i, value: false);
            }
        }


        /// <summary>
        /// Saves size and options. Each numeric box is written only when it is non-empty and
        /// parses; a parse failure is swallowed, so the earlier setting stays. Rotation is parsed
        /// as an angle in degrees.
        /// </summary>
        public void CommonFormClosing()
        {
            Settings.Default.Width = mForm.Width;
            Settings.Default.Height = mForm.Height;
            string rotationText = mForm.mRotationTextBox.Text.Trim();
            Settings.Default.ScaleRandom = mForm.mScaleRandomCheckBox.Checked;
            string text = mForm.mScaleTextBox.Text.Trim();
            if (!text.Equals(""))
            {
                try
                {
                    Settings.Default.Scale = Converter.StringToDistance(text, DistanceUnitFormat.Current);
                }
                catch
                {
                }
            }
            text = mForm.mScaleMinTextBox.Text.Trim();
            if (!text.Equals(""))
            {
                try
                {
                    Settings.Default.ScaleMin = Converter.StringToDistance(text, DistanceUnitFormat.Current);
                }
                catch
                {
                }
            }
            text = mForm.mScaleMaxTextBox.Text.Trim();
            if (!text.Equals(""))
            {
                try
                {
                    Settings.Default.ScaleMax = Converter.StringToDistance(text, DistanceUnitFormat.Current);
                }
                catch
                {
                }
            }
            Settings.Default.RotationRandom = mForm.mRotationRandomCheckBox.Checked;
            Settings.Default.RotationHorizontal = mForm.mHorizontalCheckBox.Checked;
            Settings.Default.RotationVertical = mForm.mVerticalCheckBox.Checked;
            if (!rotationText.Equals(""))
            {
                try
                {
                    Settings.Default.Rotation = Converter.StringToAngle(rotationText, AngularUnitFormat.Degrees);
                }
                catch
                {
                }
            }
            // Persists every value set above.
            Settings.Default.Save();
        }


        /// <summary>
        /// Case-insensitive: the filter is split on commas and each trimmed keyword is tested as a
        /// substring, with empty keywords ignored. Example: "door, WIN" matches "Window1" through
        /// "WIN", while "," alone matches nothing.
        /// </summary>
        public bool ContainsFilterWord(string name, string filter)
        {
            string[] words = filter.Trim().ToUpper().Split(',');
            string upperName = name.ToUpper();
            foreach (string word in words)
            {
                string keyword = word.Trim();
                if (!keyword.Equals("") && upperName.Contains(keyword))
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Copies the checked names and validated options into the fields InsertBlocks reads and
        /// into Settings in memory. At the first problem it shows a message and returns false,
        /// leaving DialogResult unchanged; on success it sets DialogResult to OK and returns true.
        /// </summary>
        public bool CommonInsertBlocksButton_Click()
        {
            mDefaultInsertNames = new StringCollection();
            mInsertNames = new List<string>();
            foreach (InsertItem checkedItem in mForm.mBlockCheckedListBox.CheckedItems)
            {
                mDefaultInsertNames.Add(checkedItem.mName);
                mInsertNames.Add(checkedItem.mName);
            }
            // With nothing checked it stops before reading any option.
            if (mInsertNames.Count == 0)
            {
                MessageBox.Show("No blocks selected", "Random Insert", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            Settings.Default.BlockNames = mDefaultInsertNames;
            mScaleRandom = mForm.mScaleRandomCheckBox.Checked;
            Settings.Default.ScaleRandom = mScaleRandom;
            if (!mScaleRandom)
            {
                string text = mForm.mScaleTextBox.Text.Trim();
                if (text.Equals(""))
                {
                    MessageBox.Show("No scale specified", "Random Insert", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                try
                {
                    mScale = Converter.StringToDistance(text, DistanceUnitFormat.Current);
                }
                catch
                {
                    MessageBox.Show("Invalid Scale", "Random Insert", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                // A fixed scale that Utils.veryClose judges equal to zero is rejected.
                if (Utils.veryClose(mScale, 0.0))
                {
                    MessageBox.Show("Scale can't be zero", "Random Insert", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                Settings.Default.Scale = mScale;
            }
            else
            {
                string text = mForm.mScaleMinTextBox.Text.Trim();
                if (text.Equals(""))
                {
                    MessageBox.Show("No minimum scale specified", "Random Insert", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                try
                {
                    mScaleMin = Converter.StringToDistance(text, DistanceUnitFormat.Current);
                }
                catch
                {
                    MessageBox.Show("Invalid Minimum Scale", "Random Insert", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                // The minimum must be above zero, outside veryClose's tolerance.
                if (Utils.veryClose(mScaleMin, 0.0) || mScaleMin < 0.0)
                {
                    MessageBox.Show("Minimum scale must be greater than zero", "Random Insert", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                Settings.Default.ScaleMin = mScaleMin;
                text = mForm.mScaleMaxTextBox.Text.Trim();
                if (text.Equals(""))
                {
                    MessageBox.Show("No maximum scale specified", "Random Insert", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                try
                {
                    mScaleMax = Converter.StringToDistance(text, DistanceUnitFormat.Current);
                }
                catch
                {
                    MessageBox.Show("Invalid Maximum Scale", "Random Insert", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                // The maximum must exceed the minimum by more than veryClose's tolerance, so the
                // random range is never empty; min 0.5 with max 0.5 is rejected.
                if (Utils.veryClose(mScaleMax, mScaleMin) || mScaleMax < mScaleMin)
                {
                    MessageBox.Show("Maximum scale must be greater than minimum scale", "Random Insert", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                Settings.Default.ScaleMin = mScaleMin;
                Settings.Default.ScaleMax = mScaleMax;
            }
            // The orthogonal flags are read even for fixed rotation; InsertBlocks ignores them
            // then.
            mRotationRandom = mForm.mRotationRandomCheckBox.Checked;
            mHorizontal = mForm.mHorizontalCheckBox.Checked;
            mVertical = mForm.mVerticalCheckBox.Checked;
            // With random rotation the fixed box is not read, so mRotation keeps its previous
            // value.
            if (!mRotationRandom)
            {
                string text = mForm.mRotationTextBox.Text.Trim();
                if (text.Equals(""))
                {
                    MessageBox.Show("No Rotation specified", "Random Insert", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                try
                {
                    mRotation = Converter.StringToDistance(text, DistanceUnitFormat.Current);
                }
                catch
                {
                    MessageBox.Show("Invalid Rotation", "Random Insert", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                Settings.Default.Rotation = mRotation;
            }
            Settings.Default.RotationRandom = mRotationRandom;
            Settings.Default.RotationHorizontal = mHorizontal;
            Settings.Default.RotationVertical = mVertical;
            mForm.DialogResult = DialogResult.OK;
            return true;
        }
    }
}
