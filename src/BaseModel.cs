/*
 * Holds the data of one model drawn into AutoCAD: ids of the entities it drew, a preview image
 * with its size, several scale factors, the drawing name and sheet title, and a flag that starts
 * true. Members marked XmlIgnore are left out when XmlSerializer writes the model, so the ids and
 * image last only for the session. Change notification goes only through OnPropertyChanged, which
 * other parts or derived types must call. ToModelSpace is a static helper that appends a list of
 * entities to model space in one transaction.
 */
#region using Directives ...

using System.Collections.Generic;

using Autodesk.AutoCAD.DatabaseServices;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Windows.Media;

using System.Runtime.CompilerServices;

#endregion using Directives ...

namespace obsaNex
{
    public partial class BaseModel : INotifyPropertyChanged
    {
        /// <summary>
        /// ObjectId values are valid only while their database is open, which is why they stay out
        /// of XML; a deserialized model holds ObjectId.Null here.
        /// </summary>
        [XmlIgnore]
        public ObjectId eTxt;

        [XmlIgnore]
        public ObjectId eStr_X, eStrAn_X;

        /// <summary>
        /// Raised only through OnPropertyChanged; setting an auto-property in this part raises
        /// nothing.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        [XmlIgnore]
        public ImageSource CADImage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public double CADImageWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public double CADImageHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public double Scale
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public double BitmapWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public double BitmapHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public double DimScale
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public double DwgScale
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public string DwgName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public string SheetTitle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Starts true for each new instance, and XmlSerializer runs the initializer before
        /// reading, so input without this element also gives true.
        /// </summary>
        public bool IsCalculated
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        } = true;

        /// <summary>
        /// Static helper for placing a batch of entities into model space. It does not depend on
        /// any one model instance. The modeless window writes into the drawing only while it has
        /// locked the active document.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ToModelSpace(List<Entity> entities)
        {
            Database db = HostApplicationServices.WorkingDatabase;
            // The using blocks dispose in reverse order, so the lock is held for the whole
            // transaction and released after it.
            using (Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.LockDocument())
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable blocks = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                BlockTableRecord modelSpace = (BlockTableRecord)tr.GetObject(blocks[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                foreach (Entity entity in entities)
                {
                    modelSpace.AppendEntity(entity);
                    // Tying each entity to the transaction means that if an exception leaves the
                    // block before Commit, disposal aborts and none of the list is added.
                    tr.AddNewlyCreatedDBObject(entity, true);
                }
                tr.Commit();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // With no subscribers the null-conditional call does nothing.
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
