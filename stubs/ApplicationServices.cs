/*
 * A plain stand-in for AutoCAD's application services: the open drawing, and the system
 * variables, a table that the host fills. SendStringToExecute only writes the string on the
 * command line, which is standard output: the stand-in runs no LISP.
 */
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public class Document
    {
        public Document(Database database)
        {
            Database = database;
            Editor = new Editor();
        }

        public Database Database { get; }
        public Editor Editor { get; }

        public TransactionManager TransactionManager
        {
            get { return Database.TransactionManager; }
        }

        public void SendStringToExecute(string command, bool activate, bool wrapUpInactiveDoc, bool echoCommand)
        {
            Console.WriteLine(command);
        }
    }

    public class DocumentCollection
    {
        public Document MdiActiveDocument { get; set; }
    }
}

namespace Autodesk.AutoCAD.ApplicationServices.Core
{
    public static class Application
    {
        private static readonly Dictionary<string, object> mSystemVariables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();

        public static object GetSystemVariable(string name)
        {
            object value;
            mSystemVariables.TryGetValue(name, out value);
            return value;
        }

        public static void SetSystemVariable(string name, object value)
        {
            mSystemVariables[name] = value;
        }
    }
}
