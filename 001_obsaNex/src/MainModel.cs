using System.ComponentModel;

namespace obsaNex
{
    /// <summary>
    /// Fody weaves change notification into the auto-properties, so the event declared in
    /// eErc.cs is raised without hand-written setters.
    /// </summary>
    public partial class MainModel : INotifyPropertyChanged
    {
        /// <summary>
        /// This is a public field, so XmlSerializer saves it with the model. The constructor (002
        /// MainModel.cs) creates it with the other sub-models.
        /// </summary>
        public MPileQuk MPileQuk;
    }
}
