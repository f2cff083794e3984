// Stand-in for AutoCAD's .NET API (Autodesk.AutoCAD.ApplicationServices): a plain replacement so obsaNex builds and runs without AutoCAD.
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public class Document
    {
        internal Document(Database database)
        {
            Database = database;
            database.Document = this;
            Editor = new Editor(this);
        }

        internal int Locks;

        public Editor Editor { get; }
        public Database Database { get; }

        public DocumentLock LockDocument()
        {
            Locks++;
            return new DocumentLock(this);
        }
    }

    public sealed class DocumentLock : IDisposable
    {
        private Document document;

        internal DocumentLock(Document document)
        {
            this.document = document;
        }

        public void Dispose()
        {
            if (document != null)
            {
                document.Locks--;
                document = null;
            }
        }
    }

    public class DocumentCollection
    {
        private Document active;

        internal DocumentCollection()
        {
        }

        // One drawing, opened on first use.
        public Document MdiActiveDocument => active ??= new Document(new Database(true, false));
    }

    public static class Application
    {
        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();

        // The only member that touches WPF.
        public static void ShowModelessWindow(System.Windows.Window window) => window.Show();

        // Only DIMBLK, of the active drawing, is kept. As in AutoCAD, naming an arrow loads its block
        // into the drawing; "." or "" goes back to the closed filled arrow, which has none.
        public static object GetSystemVariable(string name) => name.ToUpperInvariant() == "DIMBLK"
            ? DocumentManager.MdiActiveDocument.Database.Dimblk
            : throw new ArgumentException("eInvalidInput: " + name);

        public static void SetSystemVariable(string name, object value)
        {
            if (name.ToUpperInvariant() != "DIMBLK")
            {
                throw new ArgumentException("eInvalidInput: " + name);
            }
            Database db = DocumentManager.MdiActiveDocument.Database;
            string arrow = Convert.ToString(value) == "." ? "" : Convert.ToString(value);
            var blocks = (BlockTable)db.BlockTableId.GetObject(OpenMode.ForRead);
            if (arrow.Length > 0 && !blocks.Has(arrow))
            {
                blocks.Add(new BlockTableRecord { Name = arrow });
            }
            db.Dimblk = arrow;
        }
    }
}

namespace Autodesk.AutoCAD.ApplicationServices.Core
{
    public static class Application
    {
        public static DocumentCollection DocumentManager => global::Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager;
    }
}
