using System.ComponentModel;

namespace obsaNex
{
    /// <summary>
    /// Fody weaves change notification into the auto-properties, so the event declared in
    /// MainModel.Details.cs is raised without hand-written setters.
    /// </summary>
    public partial class MainModel : INotifyPropertyChanged
    {
        /// <summary>
        /// A public property, so XmlSerializer saves it with the model and the pile tab binds to
        /// it. The constructor (MainModel.cs) creates it with the other sub-models.
        /// </summary>
        public MPileQuk MPileQuk { get; set; }
    }
}
