/*
 * One test a job, through the plug-in's own entry points as the host joins them, then the rules
 * that the Random Insert job rests on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using AcadHost;
using Xunit;

namespace AlviVex.Tests
{
    /// <summary>
    /// Checks each plug-in job end to end in two ways. The load tests start the host program on a
    /// fresh copy of the bundle and read what it prints; the host runs Initialize at start and
    /// Terminate at QUIT or at the end of input, so an input of "QUIT\n" or "" gives only load and
    /// unload output. The Random Insert and About tests open a drawing in this process, then drive
    /// the dialog through RunCommand steps. SaveDrawing writes the model-space references back as
    /// INSERT lines for the asserts.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// The three ordinary blocks are the only ones the dialog should list, so the layout and
        /// the "*U1" block must be left out. "Table Round" keeps its space because the host splits
        /// BLOCK lines into two words at most.
        /// </summary>
        private const string mBlocks = "BLOCK Chair\nBLOCK Desk\nBLOCK Table Round\nLAYOUT Layout1\nBLOCK *U1\n";

        /// <summary>
        /// The first run finds the menu in the bundle's Contents folder and must print FILEDIA 0,
        /// CUILOAD and FILEDIA 1 as three lines in that order. Once the menu is deleted, it must
        /// warn and skip CUILOAD while still reporting the load.
        /// </summary>
        [Fact]
        public void LoadQueuesTheMenuBesideThePluginOrWarnsThatItIsMissing()
        {
            string bundle = Harness.LayOutBundle();
            string drawing = Harness.WriteDrawing(mBlocks);
            string menu = Path.Combine(bundle, "Contents", "AEC BIM Tools.cuix");

            string output = Harness.RunHost(bundle, drawing, "QUIT\n");
            Assert.Contains("(command \"FILEDIA\" \"0\")\n(command \"CUILOAD\" \"" + menu + "\")\n(command \"FILEDIA\" \"1\")\n", output);
            Assert.Contains("\nLoaded Random Insert...\n", output);

            // Only the laid-out copy loses its menu, so the built bundle that other tests copy is
            // untouched.
            File.Delete(menu);
            output = Harness.RunHost(bundle, drawing, "QUIT\n");
            Assert.Contains("\nCan't find menu file AEC BIM Tools.cuix", output);
            Assert.DoesNotContain("\"CUILOAD\"", output);
            Assert.Contains("\nLoaded Random Insert...\n", output);
        }

        /// <summary>
        /// An empty input ends the host's command loop at once, as QUIT does.
        /// </summary>
        [Fact]
        public void FirstLoadAddsTheRibbonButtonAndMacroOnce()
        {
            string bundle = Harness.LayOutBundle();
            string drawing = Harness.WriteDrawing(mBlocks);
            string menuFolder = Path.Combine(Path.GetDirectoryName(bundle), "AlviVex.Acad.Menu");
            string menu = Path.Combine(menuFolder, "AEC BIM Tools.cuix");

            string output = Harness.RunHost(bundle, drawing, "");
            Assert.True(File.Exists(Path.Combine(menuFolder, "RandomInsert32.png")));
            // The host sets MENUNAME to "acad" in the drawing's folder, so acad.cuix there must
            // name the new menu as its partial file.
            Assert.Equal(menu, XElement.Load(Path.Combine(Path.GetDirectoryName(drawing), "acad.cuix")).Element("PartialCuiFile").Value);
            Assert.Contains("(command \"_.CUIUNLOAD\" \"ALVIVEX\")", output);
            Assert.Contains("(command \"_.CUILOAD\" \"" + menu + "\")", output);
            // Single fails on zero or on more than one button in the first ribbon row. The
            // button's MacroID must equal the macro's ElementID, which links the two.
            XElement button = XElement.Load(menu).Descendants("RibbonRow").First().Elements("RibbonCommandButton").Single();
            XElement macro = XElement.Load(menu).Descendants("MenuMacro").Single();
            Assert.Equal("Random\nInsert", (string)button.Attribute("Text"));
            Assert.Equal("LargeWithText", (string)button.Attribute("ButtonStyle"));
            Assert.Equal("ID_RandomInsert_Tag", (string)button.Attribute("MacroID"));
            Assert.Equal((string)button.Attribute("MacroID"), (string)macro.Attribute("ElementID"));
            Assert.Equal("^C^CABT_RandomInsert", (string)macro.Attribute("Command"));

            // A second load in the same folder must neither unload the menu again nor add a second
            // button or macro.
            output = Harness.RunHost(bundle, drawing, "");
            Assert.DoesNotContain("CUIUNLOAD", output);
            Assert.Single(XElement.Load(menu).Descendants("RibbonCommandButton"));
            Assert.Single(XElement.Load(menu).Descendants("MenuMacro"));

            // A bundle moved out of ApplicationPlugins to a new folder must still load.
            string elsewhere = Path.Combine(Harness.TempFolder(), "AlviVex.bundle");
            Directory.Move(bundle, elsewhere);
            Assert.Contains("\nLoaded Random Insert...\n", Harness.RunHost(elsewhere, Harness.WriteDrawing(mBlocks), ""));
        }

        /// <summary>
        /// The jig reads "1,2" as (1, 2, 0) because Z stays zero for two parts, reads "3,4,5" in
        /// full, and the empty line cancels the next point, so two references result.
        /// </summary>
        [Fact]
        public void RandomInsertPlacesCheckedBlocksAtEachPointAndRemembersTheSettings()
        {
            string drawing = Harness.WriteDrawing(mBlocks);
            var doc = Host.OpenDrawing(drawing);
            Console.SetIn(new StringReader("1,2\n3,4,5\n\n"));
            Harness.RunCommand(CommandAcad.RandomInsertCommand, form =>
            {
                MainFormAcad dialog = (MainFormAcad)form;
                CheckedListBox list = dialog.mBlockCheckedListBox;
                Assert.Equal(new[] { "Chair", "Desk", "Table Round" }, list.Items.Cast<InsertItem>().Select(i => i.mName));
                // After Check All runs with the filter on and the filter is then cleared, Desk is
                // still unchecked. Check All therefore acts only on the listed items, and checks
                // survive a change of filter.
                Harness.Click(dialog.mCheckNonePictureBox);
                dialog.mFilterTextBox.Text = "chair, TABLE";
                Assert.Equal(new[] { "Chair", "Table Round" }, list.Items.Cast<InsertItem>().Select(i => i.mName));
                Assert.True(dialog.mFilterClearPictureBox.Visible);
                Harness.Click(dialog.mCheckAllPictureBox);
                Harness.Click(dialog.mFilterClearPictureBox);
                Assert.Equal(3, list.Items.Count);
                dialog.mFilterTextBox.Text = "desk";
                Harness.Click(dialog.mFilterClearPictureBox);
                Assert.Equal(new[] { "Chair", "Table Round" }, list.CheckedItems.Cast<InsertItem>().Select(i => i.mName));
                // With only the horizontal choice, a random rotation can be 0 or 180 degrees. The
                // asserts round to six places because the radian-to-degree round trip need not be
                // exact.
                dialog.mScaleRandomCheckBox.Checked = false;
                dialog.mScaleTextBox.Text = "2";
                dialog.mRotationRandomCheckBox.Checked = true;
                dialog.mHorizontalCheckBox.Checked = true;
                dialog.mVerticalCheckBox.Checked = false;
                dialog.mInsertButton.PerformClick();
            });
            Host.SaveDrawing(doc, drawing);
            string[] inserts = File.ReadAllLines(drawing).Where(l => l.StartsWith("INSERT ")).ToArray();
            Assert.Equal(2, inserts.Length);
            // The "R" format writes whole numbers without decimals, so the point (1, 2, 0) appears
            // as "1 2 0".
            Assert.StartsWith("INSERT 1 2 0 ", inserts[0]);
            Assert.StartsWith("INSERT 3 4 5 ", inserts[1]);
            // Splitting into seven parts keeps a name with spaces, such as "Table Round", whole in
            // words[6].
            foreach (string[] words in inserts.Select(l => l.Split(new[] { ' ' }, 7)))
            {
                Assert.Contains(Math.Round(double.Parse(words[4]), 6), new[] { 0.0, 180.0 });
                Assert.Equal("2", words[5]);
                Assert.Contains(words[6], new[] { "Chair", "Table Round" });
            }

            // The dialog must show the settings from the first run. Cancel must then add nothing,
            // so the count stays 2.
            Harness.RunCommand(CommandAcad.RandomInsertCommand, form =>
            {
                MainFormAcad dialog = (MainFormAcad)form;
                Assert.Equal(new[] { "Chair", "Table Round" }, dialog.mBlockCheckedListBox.CheckedItems.Cast<InsertItem>().Select(i => i.mName));
                Assert.Equal("2", dialog.mScaleTextBox.Text);
                Assert.True(dialog.mRotationRandomCheckBox.Checked && dialog.mHorizontalCheckBox.Checked && !dialog.mVerticalCheckBox.Checked);
                dialog.mCancelButton.PerformClick();
            });
            Host.SaveDrawing(doc, drawing);
            Assert.Equal(2, File.ReadAllLines(drawing).Count(l => l.StartsWith("INSERT ")));
        }

        /// <summary>
        /// The title is read inside the step and asserted afterwards, so a dialog that never opened
        /// leaves it null and fails the test.
        /// </summary>
        [Fact]
        public void AboutOpensWithItsTextsAndCloses()
        {
            string title = null;
            Harness.RunCommand(CommandAcad.AboutCommand, form =>
            {
                title = form.Text;
                // Controls are looked up by name, so this test depends on the About form's control
                // names.
                Assert.Equal("info@plugins.example", form.Controls["mEmailLinkLabel"].Text);
                ((Button)form.Controls["mCloseButton"]).PerformClick();
            });
            Assert.Equal("AEC BIM Tools - About", title);
        }
    }
}
