// Stand-in for AutoCAD's .NET API (Autodesk.AutoCAD.ApplicationServices): a plain replacement so obsaNex builds and runs without AutoCAD.
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public class Document
    {
        internal Document(Database database, string name)
        {
            Database = database;
            Name = name;
            Editor = new Editor(this);
        }

        public Editor Editor { get; }
        public Database Database { get; }
        public string Name { get; }
    }

    public class DocumentCollection
    {
        private Document active;

        internal DocumentCollection()
        {
        }

        // One drawing, opened on first use.
        public Document MdiActiveDocument => active ??= new Document(new Database(true, false), "Drawing1.dwg");
        public int Count => MdiActiveDocument == null ? 0 : 1;
    }

    public static class Application
    {
        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();

        // The only member that touches WPF.
        public static void ShowModelessWindow(System.Windows.Window window) => window.Show();

        public static void ShowAlertDialog(string message) => Console.WriteLine(message);
    }
}

namespace Autodesk.AutoCAD.ApplicationServices.Core
{
    public static class Application
    {
        public static DocumentCollection DocumentManager => global::Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager;
    }
}
