/*
 * Registers the assembly with AutoCAD as an extension application. When the assembly loads,
 * Initialize takes the active document's editor and checks whether the menu file beside the
 * assembly is among the main menu's partial files. If it is not, Initialize queues LISP commands
 * that load it. Of the two modal commands, one builds the random-insert form for the active
 * drawing, stops with a warning when the form has no blocks to offer, and inserts only when the
 * dialog ends with OK. The other command shows the about box. After LoadMenu, Initialize has
 * MenuBuilder install the ribbon menu.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.ApplicationServices;
namespace AlviVex
{
    public class CommandAcad : Autodesk.AutoCAD.Runtime.IExtensionApplication
    {
        private Editor mEd;
        private Document mDoc;

        /// <summary>
        /// Imports the native accore.dll entry that queues a LISP expression, passed as raw bytes,
        /// for AutoCAD to evaluate.
        /// </summary>
        [DllImport("accore.dll", CharSet = CharSet.Ansi,
        CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 ads_queueexpr
        (
            Byte[] command
        );

        // These are the functions that will be called when we run NETLOAD
        public void Initialize()
        {
            mDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            mEd = mDoc.Editor;

            LoadMenu();
            new MenuBuilder().Setup(false);

            mEd.WriteMessage("\nLoaded Random Insert...\n");
        }
        public void Terminate()
        {
        }
        private void LoadMenu()
        {
            string sPath = Assembly.GetExecutingAssembly().Location;
            string sFolder = Path.GetDirectoryName(sPath);
            string sCuixFile = Path.Combine(sFolder, "AEC BIM Tools.cuix");

            // The main customization file is named by the MENUNAME system variable with .cuix
            // appended. Its partial files are the menus already attached.
            Autodesk.AutoCAD.Customization.PartialCuiFileCollection profiles = new Autodesk.AutoCAD.Customization.CustomizationSection(Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("MENUNAME")?.ToString() + ".cuix").PartialCuiFiles;

            bool bLoaded = false;
            foreach (string cui in profiles)
            {
                try
                {
                    // Full paths are compared without regard to case, so a file of the same name
                    // in another folder does not count as loaded.
                    if (cui.Equals(sCuixFile, StringComparison.CurrentCultureIgnoreCase))
                    {
                        bLoaded = true;
                    }
                }
                catch { }
            }
            if (!bLoaded)
            {
                if (!File.Exists(sCuixFile))
                {

                    mEd.WriteMessage("\nCan't find menu file AEC BIM Tools.cuix");
                    return;
                }
                else
                {
                    System.Text.UnicodeEncoding acEnc = new System.Text.UnicodeEncoding(); //Converts to AutoCAD Encoding

                    // FILEDIA is set to 0 so that CUILOAD reads the file name from the command
                    // line instead of opening a file dialog, and it is set to 1 afterwards. The
                    // three expressions are queued in that order.
                    Byte[] sTmp = acEnc.GetBytes("(command \"FILEDIA\" \"0\")");
                    ads_queueexpr(sTmp);
                    // Backslashes are escape characters in LISP strings, so C:\x\a.cuix is passed
                    // as C:/x/a.cuix.
                    string strmenufilenew = sCuixFile.Replace("\\", "/");
                    sTmp = acEnc.GetBytes("(command \"CUILOAD\" \"" + strmenufilenew + "\")");
                    ads_queueexpr(sTmp);
                    sTmp = acEnc.GetBytes("(command \"FILEDIA\" \"1\")");
                    ads_queueexpr(sTmp);
                }
            }
        }

        [Autodesk.AutoCAD.Runtime.CommandMethod("AlviVex", "ABT_RandomInsert", Autodesk.AutoCAD.Runtime.CommandFlags.Modal)]
        public static void RandomInsertCommand()
        {
            var doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            MainFormAcad form = new MainFormAcad(doc);
            if (form.mMainCode.mInsertItems.Count==0)
            {
                MessageBox.Show("There are no blocks in this drawing to insert", "Random Insert", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                form.Dispose();
                return;
            }
            if (form.ShowDialog() == DialogResult.OK)
            {
                form.mMainCode.InsertBlocks();
            }
            form.Dispose();
        }

        [Autodesk.AutoCAD.Runtime.CommandMethod("AlviVex", "ABT_About", Autodesk.AutoCAD.Runtime.CommandFlags.Modal)]
        public static void AboutCommand()
        {
            AboutForm form = new AboutForm();
            form.ShowDialog();
            form.Dispose();
        }
    }
}
