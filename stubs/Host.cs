/*
 * A plain stand-in for AutoCAD's own program, doing AutoCAD's part and no more: it opens a
 * drawing, loads the module that a bundle's PackageContents.xml names, creates each extension
 * application and calls Initialize, then reads command names from standard input and runs the
 * static method whose CommandMethod global name matches, ignoring case. At QUIT or the end of
 * input it calls Terminate and saves the drawing.
 *
 * A drawing is a plain text file of the stand-in's own, one entry a line ('#' starts a comment):
 *   BLOCK name                          a block definition
 *   LAYOUT name                         a layout's block
 *   INSERT x y z rotation scale name    a block reference in model space (rotation in degrees)
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Core = Autodesk.AutoCAD.ApplicationServices.Core;

namespace AcadHost
{
    public static class Host
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: mono AcadHost.exe BUNDLE_FOLDER DRAWING");
                return 2;
            }
            Document doc = OpenDrawing(args[1]);
            List<Assembly> modules = new List<Assembly>();
            // What a loaded module needs is found in the module's own folder, whatever version
            // it names (its resources name System.Resources.Extensions 4.0.0.0, for one).
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
            {
                string path = modules.Select(m => Path.Combine(Path.GetDirectoryName(m.Location), new AssemblyName(e.Name).Name + ".dll")).FirstOrDefault(File.Exists);
                return path != null ? Assembly.LoadFrom(path) : null;
            };
            XElement package = XElement.Load(Path.Combine(args[0], "PackageContents.xml"));
            foreach (XElement entry in package.Descendants("ComponentEntry"))
            {
                modules.Add(Assembly.LoadFrom(Path.GetFullPath(Path.Combine(args[0], (string)entry.Attribute("ModuleName")))));
            }
            List<IExtensionApplication> applications = modules.SelectMany(m => m.GetTypes())
                .Where(t => typeof(IExtensionApplication).IsAssignableFrom(t) && !t.IsAbstract)
                .Select(t => (IExtensionApplication)Activator.CreateInstance(t)).ToList();
            foreach (IExtensionApplication application in applications)
            {
                application.Initialize();
            }
            while (true)
            {
                Console.Write("\nCommand: ");
                string name = Console.In.ReadLine()?.Trim();
                if (name == null || name.Equals("QUIT", StringComparison.OrdinalIgnoreCase))
                {
                    break;
                }
                MethodInfo command = modules.SelectMany(m => m.GetTypes()).SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.Static))
                    .FirstOrDefault(c => c.GetCustomAttribute<CommandMethodAttribute>()?.GlobalName.Equals(name, StringComparison.OrdinalIgnoreCase) == true);
                if (command != null)
                {
                    command.Invoke(null, null);
                }
                else if (name.Length > 0)
                {
                    Console.WriteLine("Unknown command \"" + name + "\".");
                }
            }
            foreach (IExtensionApplication application in applications)
            {
                application.Terminate();
            }
            SaveDrawing(doc, args[1]);
            return 0;
        }

        /// <summary>
        /// Reads the drawing, makes it the active document and fills the system variables; the
        /// main customization file is acad.cuix beside the drawing.
        /// </summary>
        public static Document OpenDrawing(string path)
        {
            Database db = new Database();
            BlockTable table = db.mBlockTable;
            foreach (string line in File.ReadAllLines(path).Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#")))
            {
                string[] words = line.Split(new[] { ' ' }, line.StartsWith("INSERT ") ? 7 : 2);
                if (words[0] == "INSERT")
                {
                    double[] v = words.Skip(1).Take(5).Select(w => double.Parse(w, CultureInfo.InvariantCulture)).ToArray();
                    BlockReference reference = new BlockReference(new Point3d(v[0], v[1], v[2]), table[words[6]]);
                    reference.Rotation = v[3] * Math.PI / 180.0;
                    reference.ScaleFactors = new Scale3d(v[4]);
                    ((BlockTableRecord)table[BlockTableRecord.ModelSpace].mObject).AppendEntity(reference);
                }
                else
                {
                    table.mRecords.Add(new BlockTableRecord(words[1], words[0] == "LAYOUT"));
                }
            }
            Document doc = new Document(db);
            Core.Application.DocumentManager.MdiActiveDocument = doc;
            Core.Application.SetSystemVariable("MENUNAME", Path.Combine(Path.GetDirectoryName(Path.GetFullPath(path)), "acad"));
            Core.Application.SetSystemVariable("WSCURRENT", "Drafting & Annotation");
            Core.Application.SetSystemVariable("CMDECHO", 1);
            Core.Application.SetSystemVariable("FILEDIA", 1);
            return doc;
        }

        public static void SaveDrawing(Document doc, string path)
        {
            List<string> lines = new List<string>();
            foreach (BlockTableRecord record in doc.Database.mBlockTable.mRecords.Skip(2))
            {
                lines.Add((record.IsLayout ? "LAYOUT " : "BLOCK ") + record.Name);
            }
            foreach (BlockReference r in ((BlockTableRecord)doc.Database.mBlockTable[BlockTableRecord.ModelSpace].mObject).mEntities.OfType<BlockReference>())
            {
                double[] v = { r.Position.X, r.Position.Y, r.Position.Z, r.Rotation * 180.0 / Math.PI, r.ScaleFactors.X };
                lines.Add("INSERT " + string.Join(" ", v.Select(d => d.ToString("R", CultureInfo.InvariantCulture))) + " " + ((BlockTableRecord)r.BlockTableRecord.mObject).Name);
            }
            File.WriteAllLines(path, lines);
        }
    }
}
