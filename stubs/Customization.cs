/*
 * A plain stand-in for AutoCAD's customization files. A section is opened on exactly the path it
 * is given, read from that file and saved back to it, in a plain XML of the stand-in's own (a
 * file that does not exist yet opens empty):
 *   <CustomizationSection>
 *     <PartialCuiFile>path of an attached menu file</PartialCuiFile>
 *     <MenuGroup Name="...">
 *       <MacroGroup Name="..."><MenuMacro ElementID="..." Command="..." .../></MacroGroup>
 *       <RibbonPanelSource Name="...">
 *         <RibbonRow><RibbonCommandButton Text="..." MacroID="..." .../></RibbonRow>
 *       </RibbonPanelSource>
 *     </MenuGroup>
 *   </CustomizationSection>
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Autodesk.AutoCAD.Customization
{
    /// <summary>
    /// Only Acad is defined in this stub, while AutoCAD's MacroType has more members. Enum.Parse on
    /// another name throws here.
    /// </summary>
    public enum MacroType
    {
        Acad
    }

    /// <summary>
    /// Only LargeWithText is defined in this stub, while AutoCAD's RibbonButtonStyle has further
    /// styles. A saved file naming another style throws in Enum.Parse when it is loaded.
    /// </summary>
    public enum RibbonButtonStyle
    {
        LargeWithText
    }

    public class ElementBase
    {
        protected bool mIsModified;

        public void SetIsModified()
        {
            mIsModified = true;
        }
    }

    public class CuiFileCollectionBase : StringCollection
    {
    }

    public class PartialCuiFileCollection : CuiFileCollectionBase
    {
    }

    public class MenuMacro
    {
        public string Name;
        public string Command;
        public string ElementID;
        public string HelpString;
        public MacroType Type;
        public string SmallImage;
        public string LargeImage;
        public string LabelId;
    }

    public class MacroGroup
    {
        public string Name;
        public List<MenuMacro> MenuMacros { get; } = new List<MenuMacro>();

        public MenuMacro CreateMenuMacro(string name, string command, string tag, string helpString, MacroType type, string smallImage, string largeImage, string labelId)
        {
            MenuMacro macro = new MenuMacro { Name = name, Command = command, ElementID = tag, HelpString = helpString, Type = type, SmallImage = smallImage, LargeImage = largeImage, LabelId = labelId };
            MenuMacros.Add(macro);
            return macro;
        }
    }

    public abstract class RibbonItem
    {
    }

    public class RibbonRow : RibbonItem
    {
        public List<RibbonItem> Items { get; } = new List<RibbonItem>();
    }

    public class RibbonCommandButton : RibbonItem
    {
        public RibbonCommandButton(RibbonRow parent)
        {
        }

        public string Text;
        public string MacroID;
        public RibbonButtonStyle ButtonStyle;
        public string KeyTip;
    }

    public class RibbonPanelSource
    {
        public string Name;
        public List<RibbonItem> Items { get; } = new List<RibbonItem>();
    }

    public class RibbonPanelSourcesCollectionBase : List<RibbonPanelSource>
    {
    }

    public class RibbonRoot
    {
        public RibbonPanelSourcesCollectionBase RibbonPanelSources { get; } = new RibbonPanelSourcesCollectionBase();
    }

    public class MenuGroup
    {
        public string Name;
        public List<MacroGroup> MacroGroups { get; } = new List<MacroGroup>();
        public RibbonRoot RibbonRoot { get; } = new RibbonRoot();
    }

    public class CustomizationSection : ElementBase
    {
        private readonly string mFileName;

        public CustomizationSection(string fileName)
        {
            mFileName = fileName;
            if (!File.Exists(fileName))
            {
                return;
            }
            XElement root = XElement.Load(fileName);
            foreach (XElement file in root.Elements("PartialCuiFile"))
            {
                PartialCuiFiles.Add(file.Value);
            }
            XElement group = root.Element("MenuGroup") ?? new XElement("MenuGroup");
            MenuGroup.Name = (string)group.Attribute("Name");
            foreach (XElement macroGroup in group.Elements("MacroGroup"))
            {
                MacroGroup macros = new MacroGroup { Name = (string)macroGroup.Attribute("Name") };
                foreach (XElement m in macroGroup.Elements("MenuMacro"))
                {
                    macros.CreateMenuMacro((string)m.Attribute("Name"), (string)m.Attribute("Command"), (string)m.Attribute("ElementID"), (string)m.Attribute("HelpString"),
                        (MacroType)Enum.Parse(typeof(MacroType), (string)m.Attribute("Type")), (string)m.Attribute("SmallImage"), (string)m.Attribute("LargeImage"), (string)m.Attribute("LabelId"));
                }
                MenuGroup.MacroGroups.Add(macros);
            }
            foreach (XElement panel in group.Elements("RibbonPanelSource"))
            {
                RibbonPanelSource source = new RibbonPanelSource { Name = (string)panel.Attribute("Name") };
                foreach (XElement row in panel.Elements("RibbonRow"))
                {
                    RibbonRow ribbonRow = new RibbonRow();
                    foreach (XElement b in row.Elements("RibbonCommandButton"))
                    {
                        ribbonRow.Items.Add(new RibbonCommandButton(ribbonRow) { Text = (string)b.Attribute("Text"), MacroID = (string)b.Attribute("MacroID"),
                            ButtonStyle = (RibbonButtonStyle)Enum.Parse(typeof(RibbonButtonStyle), (string)b.Attribute("ButtonStyle")), KeyTip = (string)b.Attribute("KeyTip") });
                    }
                    source.Items.Add(ribbonRow);
                }
                MenuGroup.RibbonRoot.RibbonPanelSources.Add(source);
            }
        }

        public PartialCuiFileCollection PartialCuiFiles { get; } = new PartialCuiFileCollection();
        public MenuGroup MenuGroup { get; } = new MenuGroup();

        /// <summary>
        /// Writes the file when SetIsModified marked the section as changed.
        /// </summary>
        public void Save()
        {
            if (!mIsModified)
            {
                return;
            }
            XElement group = new XElement("MenuGroup", new XAttribute("Name", MenuGroup.Name ?? ""),
                MenuGroup.MacroGroups.Select(g => new XElement("MacroGroup", new XAttribute("Name", g.Name ?? ""),
                    g.MenuMacros.Select(m => new XElement("MenuMacro", new XAttribute("Name", m.Name), new XAttribute("Command", m.Command), new XAttribute("ElementID", m.ElementID),
                        new XAttribute("HelpString", m.HelpString), new XAttribute("Type", m.Type), new XAttribute("SmallImage", m.SmallImage),
                        new XAttribute("LargeImage", m.LargeImage), new XAttribute("LabelId", m.LabelId))))),
                MenuGroup.RibbonRoot.RibbonPanelSources.Select(p => new XElement("RibbonPanelSource", new XAttribute("Name", p.Name),
                    p.Items.OfType<RibbonRow>().Select(r => new XElement("RibbonRow",
                        r.Items.OfType<RibbonCommandButton>().Select(b => new XElement("RibbonCommandButton", new XAttribute("Text", b.Text),
                            new XAttribute("MacroID", b.MacroID), new XAttribute("ButtonStyle", b.ButtonStyle), new XAttribute("KeyTip", b.KeyTip))))))));
            new XElement("CustomizationSection", PartialCuiFiles.Cast<string>().Select(f => new XElement("PartialCuiFile", f)), group).Save(mFileName);
            mIsModified = false;
        }

        /// <summary>
        /// Nothing in the stand-in listens for changes.
        /// </summary>
        public void FireModifiedEvent()
        {
        }
    }
}
