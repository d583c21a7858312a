/*
 * Installs the ribbon customization. Setup resolves the assembly folder and its nearest
 * ApplicationPlugins ancestor, creates a menu folder there, and copies the menu file and button
 * images into it when they are missing. It then attaches that menu file to the main customization
 * file unless a partial file of the same name is already listed. Next it opens the partial file
 * and adds a ribbon button with its macro, unless the button already exists. When a button was
 * added or a reload is forced, it queues unload and load commands. The fields carry paths and the
 * two customization sections between these steps, so Setup must run first.
 * Without an ApplicationPlugins ancestor, Setup stops once the folders are resolved.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Customization;
using Autodesk.AutoCAD.EditorInput;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Core = Autodesk.AutoCAD.ApplicationServices.Core;

namespace AlviVex
{
    public class MenuBuilder
    {
        private string mApplicationFolder;
        private string mAlviVexMenuFolder;
        private string mApplicationPluginsFolder;
        private string mMenuFile;

        private Editor mEd;
        private Document mDoc;

        private string mCuiSectionName = "AlviVex";
        /// <summary>
        /// cs is the main customization file named by MENUNAME. csAlviVex is the partial menu
        /// file, opened once by AddButtonToMenu and reused on later calls.
        /// </summary>
        private CustomizationSection cs;
        private CustomizationSection csAlviVex = null;

        public void Setup(bool forceReloads)
        {
            mDoc = Core.Application.DocumentManager.MdiActiveDocument;
            mApplicationFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            mApplicationPluginsFolder = ApplicationPluginsFolder();
            mAlviVexMenuFolder = CreateMenuFileFolder();
            if (mAlviVexMenuFolder == null)
            {
                return;
            }
            mMenuFile = Path.Combine(mAlviVexMenuFolder, "AEC BIM Tools.cuix");

            // MENUNAME gives the main customization file's path without its .cuix extension, as
            // LoadMenu reads it. Opening it here lets its partial-file list be read and saved back.
            string menu = (string)Core.Application.GetSystemVariable("MENUNAME") + ".cuix";
            cs = new CustomizationSection(menu);

            CopyCuixAndButtonImages();

            //Find out what workspace is currently loaded
            string currentWorkspace = Core.Application.GetSystemVariable("WSCURRENT") as string;

            // The menu file is only added when no listed file has its name, so repeated runs do
            // not attach it twice. Saving writes the list back to the main customization file.
            if (!IsAlviVexMenuLoaded())
            {
                cs.PartialCuiFiles.Add(mMenuFile);
                cs.SetIsModified();
                cs.Save();
            }

            // Add the Random Insert button to the ribbon panel
            if (AddButtonToMenu("Random\nInsert", "Random Insert", 
                "^C^CABT_RandomInsert", 
                "ID_RandomInsert_Tag", "RandomInsert{0}.png", "RandomInsert_Button_Label_Id") || forceReloads)
            {
                // Loading and unloading only queue command-line text, so these checks read the
                // partial-file list already held in cs, not the result of the queued commands. The
                // queued strings run in the order they are queued.
                if (IsAlviVexMenuLoaded())
                {
                    UnloadAlviVexMenu();
                }
                LoadAlviVexMenu();
                if (IsAlviVexMenuLoaded())
                {
                    UnloadAlviVexMenu();
                }
                LoadAlviVexMenu();
            }
        }

        /// <summary>
        /// Attaches the menu file and saves without checking whether it is already listed.
        /// </summary>
        private void Load()
        {
            string currentWorkspace = Core.Application.GetSystemVariable("WSCURRENT") as string;

            cs.PartialCuiFiles.Add(mMenuFile);
            cs.SetIsModified();
            cs.Save();
        }

        private void UnloadAlviVexMenu()
        {
            // Needed to suppress the standard warnings dialog box
            object oEcho = Core.Application.GetSystemVariable("CMDECHO");
            // CMDECHO cannot be restored here, because the command runs later. The setvar at the
            // end of the queued string puts the old value back after CUIUNLOAD finishes.
            Core.Application.SetSystemVariable("CMDECHO", 0);

            // CUIUNLOAD takes a menu group name, not a path. The "_." prefix selects the English,
            // built-in command. The trailing (princ) keeps the return value off the command line,
            // and the false arguments skip activating the document and echoing the string.
            mDoc.SendStringToExecute("(command \"_.CUIUNLOAD\" \"ALVIVEX\")" +
                "(setvar \"CMDECHO\" " + (oEcho != null ? oEcho.ToString() : null) + ")" +
                "(princ) ", false, false, false);
        }

        private void LoadAlviVexMenu()
        {
            // Needed to suppress the standard warnings dialog box
            object oEcho = Core.Application.GetSystemVariable("CMDECHO");
            Core.Application.SetSystemVariable("CMDECHO", 0);

            // Backslashes are LISP escape characters, so C:\a\b.cuix is passed as C:/a/b.cuix.
            string sCuix = mMenuFile.Replace("\\", "/");

            mDoc.SendStringToExecute("(command \"_.CUILOAD\" \"" + sCuix + "\")" +
                "(setvar \"CMDECHO\" " + (oEcho != null ? oEcho.ToString() : null) + ")" +
                "(princ) ", false, false, false);
        }

        private bool IsAlviVexMenuLoaded()
        {
            try
            {
                string currentWorkspace = Core.Application.GetSystemVariable("WSCURRENT") as string;

                // Matches on file name alone, ignoring folder and case. Any exception while
                // reading the list is swallowed and reported as not loaded.
                foreach (string custfile in cs.PartialCuiFiles)
                {
                    if (Path.GetFileName(custfile).Equals("aec bim tools" + ".cuix", StringComparison.CurrentCultureIgnoreCase))
                    {
                        return true;
                    }
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Walks up from the parent of the assembly folder to the first ancestor named exactly
        /// ApplicationPlugins, with case counting. For example, from
        /// ...\ApplicationPlugins\X.bundle\Contents it checks X.bundle and then stops at
        /// ApplicationPlugins. It returns null when no ancestor has that name.
        /// </summary>
        private string ApplicationPluginsFolder()
        {
            DirectoryInfo di = Directory.GetParent(mApplicationFolder);
            while (di != null)
            {
                if (di.Name.Equals("ApplicationPlugins"))
                {
                    break;
                }
                di = di.Parent;
            }

            if (di != null)
            {
                return di.FullName;
            }
            return null;
        }
        /// <summary>
        /// Returns true only when a button was added and the partial file saved. It returns false
        /// when the menu file is not listed, the panel is missing, the row already has a button
        /// with MacroID equal to tag, no row exists, or anything throws.
        /// </summary>
        private bool AddButtonToMenu(string buttonName, string macroName, string command, string tag, string image, string labelId)
        {
            bool bAddedButton = false;

            try
            {
                string currentWorkspace = Core.Application.GetSystemVariable("WSCURRENT") as string;

                foreach (string custfile in cs.PartialCuiFiles)
                {
                    if (Path.GetFileName(custfile).Equals("aec bim tools" + ".cuix", StringComparison.CurrentCultureIgnoreCase) )
                    {
                        if (csAlviVex == null) //skip loading again if we have already done so
                        {
                            csAlviVex = new CustomizationSection(custfile);
                        }
                        if (csAlviVex != null)
                        {
                            MenuGroup menuGroup = csAlviVex.MenuGroup;
                            // Macros are looked up and created only in the first macro group of
                            // the partial file's menu group.
                            MacroGroup macroGroup = csAlviVex.MenuGroup.MacroGroups[0];

                            RibbonRoot oRibbonRoot = menuGroup.RibbonRoot;
                            RibbonPanelSourcesCollectionBase oPanelSourceItems = oRibbonRoot.RibbonPanelSources;
                            RibbonPanelSource oRibbonPanelSrc = null;
                            foreach (RibbonPanelSource oRPSrc in oRibbonRoot.RibbonPanelSources)
                            {
                                // Panel sources are matched by exact, case-sensitive name.
                                if (oRPSrc.Name.Equals("AEC BIM Tools"))
                                {
                                    oRibbonPanelSrc = oRPSrc;
                                    break;
                                }
                            }
                            if (oRibbonPanelSrc != null)
                            {
                                // Items that are not rows are skipped. The first RibbonRow decides
                                // the outcome: either it already holds the button and the search
                                // stops, or it receives the button. Later rows are never examined.
                                foreach (RibbonItem ri in oRibbonPanelSrc.Items)
                                {
                                    RibbonRow ribbonRow = ri as RibbonRow;
                                    if (ribbonRow != null)
                                    {
                                        bool bAlreadyAdded = false;

                                        foreach (RibbonItem rii in ribbonRow.Items)
                                        {
                                            RibbonCommandButton ribbonCommandButton = rii as RibbonCommandButton;
                                            if (ribbonCommandButton != null)
                                            {
                                                if (ribbonCommandButton.MacroID.Equals(tag))
                                                {
                                                    bAlreadyAdded = true;
                                                    break;
                                                }
                                            }
                                        }
                                        if (bAlreadyAdded)
                                        {
                                            break; //already added
                                        }

                                        {

                                            //Find Macro and add button
                                            MenuMacro menuMacroExisting=null;
                                            // An existing macro whose ElementID equals tag is
                                            // reused, so a second macro with the same ID is never
                                            // created.
                                            foreach (MenuMacro menuMacro in macroGroup.MenuMacros)
                                            {
                                                if (menuMacro.ElementID.Equals(tag))
                                                {
                                                    menuMacroExisting = menuMacro;
                                                    break;
                                                }
                                            }
                                            //Add Macro if it doesn't exist
                                            if (menuMacroExisting == null)
                                            {
                                                //create macro
                                                string sSmallImage = string.Format(image, 16);
                                                // With image set to RandomInsert{0}.png, the small
                                                // image is RandomInsert16.png and this one is
                                                // RandomInsert32.png. These match names copied by
                                                // CopyCuixAndButtonImages.
                                                string sLargeImage = string.Format(image, 32);
                                                menuMacroExisting = macroGroup.CreateMenuMacro(
                                                            macroName,
                                                            command,
                                                            tag,
                                                            "",
                                                            Autodesk.AutoCAD.Customization.MacroType.Acad,
                                                            sSmallImage,
                                                            sLargeImage,
                                                            labelId
                                                            );
                                            }
                                            {
                                                // The button reaches its macro only through MacroID,
                                                // which is the tag the duplicate check compares
                                                // against.
                                                RibbonCommandButton newRibbonCommandButton = new RibbonCommandButton(ribbonRow);

                                                newRibbonCommandButton.Text = buttonName;
                                                newRibbonCommandButton.MacroID = menuMacroExisting.ElementID;
                                                newRibbonCommandButton.ButtonStyle = RibbonButtonStyle.LargeWithText;
                                                newRibbonCommandButton.KeyTip = "Random Insert Key Tip";
                                                ribbonRow.Items.Add(newRibbonCommandButton);

                                                bAddedButton = true;

                                                csAlviVex.SetIsModified();
                                                // SetIsModified makes Save write the partial file.
                                                // FireModifiedEvent then notifies listeners of the
                                                // change.
                                                csAlviVex.Save();
                                                csAlviVex.FireModifiedEvent();
                                                break;
                                            }
                                        }
                                    }
                                }
                            }

                        }
                        // Only the first matching listed file is used. The loop stops after it
                        // whether or not a button was added.
                        break;
                    }

                }
            }
            catch { }
            return bAddedButton;
        }
        /// <summary>
        /// Creates the menu folder under the ApplicationPlugins folder if it is missing and returns
        /// its path. When no such ancestor exists, it returns null and creates nothing.
        /// </summary>
        private string CreateMenuFileFolder()
        {
            string sAlviVexMenuFolder = null;

            string sApp = ApplicationPluginsFolder();
            if (sApp != null)
            {
                sAlviVexMenuFolder = Path.Combine(sApp, "AlviVex.Acad.Menu");
                if (!Directory.Exists(sAlviVexMenuFolder))
                {
                    Directory.CreateDirectory(sAlviVexMenuFolder);
                }
            }
            return sAlviVexMenuFolder;
        }

        /// <summary>
        /// Copies a file from the assembly folder only when the menu folder lacks it. Existing
        /// copies are never overwritten, and a file missing from both places is skipped.
        /// </summary>
        private void CopyCuixAndButtonImages()
        {
            List<string> files = new List<string>() { "AEC BIM Tools.cuix" ,
                "AlviVexLogo16.png", "AlviVexLogo32.png",
                 "RandomInsert16.png" , "RandomInsert32.png"};

            foreach (string file in files)
            {
                string szDestFile = Path.Combine(mAlviVexMenuFolder, file);
                if (!File.Exists(szDestFile))
                {
                    string szSrcFile = Path.Combine(mApplicationFolder, file);
                    if (File.Exists(szSrcFile))
                    {
                        File.Copy(szSrcFile, szDestFile);
                    }
                }
            }
        }
    }
}
