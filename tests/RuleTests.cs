/*
 * The rules that the Random Insert job rests on: the input checks, the block list, the filter
 * words and the orthogonal angles.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AcadHost;
using Xunit;

namespace AlviVex.Tests
{
    /// <summary>
    /// Tests the checks and helpers of the Random Insert job directly. The dialog tests apply bad
    /// inputs in sequence through RunCommand and count the message boxes that the harness closes.
    /// The helper tests call MainCodeCommon on its own, one through a subclass that sets its
    /// protected choices and reads the angle list that InsertCommon fills.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Subclassing gives access to mHorizontal, mVertical and mOrthoAngles, and InsertCommon is
        /// what fills the list from the two choices.
        /// </summary>
        private class AnglesProbe : MainCodeCommon
        {
            public List<double> Angles(bool horizontal, bool vertical)
            {
                mHorizontal = horizontal;
                mVertical = vertical;
                InsertCommon();
                return mOrthoAngles;
            }
        }

        [Fact]
        public void InsertRefusesBadInputWithAMessageAndKeepsTheDialogOpen()
        {
            string drawing = Harness.WriteDrawing("BLOCK Chair\nBLOCK Desk\n");
            var doc = Host.OpenDrawing(drawing);
            // Each bad input builds on the ones before it: no block checked, a blank fixed scale,
            // a zero scale, a random minimum equal to its maximum, and then a valid maximum of 3
            // but a rotation that is not a number.
            Action<MainFormAcad>[] badInputs =
            {
                d => Harness.Click(d.mCheckNonePictureBox),
                d => { Harness.Click(d.mCheckAllPictureBox); d.mScaleRandomCheckBox.Checked = false; d.mScaleTextBox.Text = " "; },
                d => d.mScaleTextBox.Text = "0",
                d => { d.mScaleRandomCheckBox.Checked = true; d.mScaleMinTextBox.Text = "1.5"; d.mScaleMaxTextBox.Text = "1.5"; },
                d => { d.mScaleMaxTextBox.Text = "3"; d.mRotationRandomCheckBox.Checked = false; d.mRotationTextBox.Text = "ninety"; },
            };
            List<Action<Form>> steps = new List<Action<Form>>();
            foreach (Action<MainFormAcad> badInput in badInputs)
            {
                steps.Add(form =>
                {
                    MainFormAcad dialog = (MainFormAcad)form;
                    // The count is read before the click because the closer timer closes the
                    // message box while PerformClick is still running.
                    int messages = Harness.mMessages;
                    badInput(dialog);
                    dialog.mInsertButton.PerformClick();
                    Assert.Equal(messages + 1, Harness.mMessages);
                    Assert.True(dialog.Visible);
                });
            }
            steps.Add(form => ((MainFormAcad)form).mCancelButton.PerformClick());
            Harness.RunCommand(CommandAcad.RandomInsertCommand, steps.ToArray());
            Host.SaveDrawing(doc, drawing);
            // Every Insert was refused and the last step cancels, so no reference may reach the
            // drawing.
            Assert.DoesNotContain("INSERT", System.IO.File.ReadAllText(drawing));
        }

        [Fact]
        public void ADrawingWithOnlyLayoutsAndAnonymousBlocksWarnsAndOpensNoDialog()
        {
            Host.OpenDrawing(Harness.WriteDrawing("LAYOUT Layout1\nBLOCK *U1\n"));
            int messages = Harness.mMessages;
            // A step that runs at all throws, and RunCommand reports that as a failure. Exactly
            // one warning must be shown instead.
            Harness.RunCommand(CommandAcad.RandomInsertCommand, form => throw new Exception("a dialog opened"));
            Assert.Equal(messages + 1, Harness.mMessages);
        }

        [Fact]
        public void FilterWordsMatchAnyCommaSeparatedWordIgnoringCaseAndEmptyWords()
        {
            MainCodeCommon code = new MainCodeCommon();
            Assert.True(code.ContainsFilterWord("Table Round", " chair , table"));
            // The empty word between the two commas must not match every name, and a filter of
            // blanks matches nothing.
            Assert.False(code.ContainsFilterWord("Desk", "chair,,table"));
            Assert.False(code.ContainsFilterWord("Desk", " , "));
        }

        [Fact]
        public void OrthogonalAnglesFollowTheHorizontalAndVerticalChoices()
        {
            AnglesProbe probe = new AnglesProbe();
            // Horizontal angles come before vertical ones, and with neither choice the list is
            // empty.
            Assert.Equal(new[] { 0.0, 180.0 }, probe.Angles(true, false));
            Assert.Equal(new[] { 90.0, 270.0 }, probe.Angles(false, true));
            Assert.Equal(new[] { 0.0, 180.0, 90.0, 270.0 }, probe.Angles(true, true));
            Assert.Empty(probe.Angles(false, false));
        }
    }
}
