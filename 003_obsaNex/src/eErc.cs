using Autodesk.AutoCAD.Runtime;
using System;
using System.ComponentModel;
using System.Windows;
using System.Xml.Serialization;

namespace obsaNex
{
    public partial class MainStart : IExtensionApplication
    {
        [CommandMethod("ERC")]
        public void ERC()
        {
            Start();
        }
    }

    public partial class MainWindow : Window
    {
        static MainWindow()
        {
            // The static constructor runs once, before first use of MainWindow, so Model is shared
            // by every window instance and exists even before any window is created.
            Model = new MainModel();
        }
    }

    public partial class Concrete
    {
        static Concrete()
        {
            // Static defaults shared by every Concrete instance; changing Gamma or Nu here changes
            // it for all concrete objects at once.
            Gamma = 20;
            Nu = 0.2;
        }
    }

    public partial class Bar
    {
        static Bar()
        {
            // Shared defaults for all bars, independent of the Type passed to the constructor.
            Gamma = 78.5;
            Nu = 0.3;
        }
    }

    public partial class MainModel : INotifyPropertyChanged
    {
        /// <summary>
        /// NonSerialized on the backing field keeps subscribed handlers out of serialized state.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional call makes raising with no subscribers a no-op.
            PropertyChanged?.Invoke(this, eventArgs);
        }

        public MEmbeddedParts MEmbeddedParts { get; set; }
        public MMechanicalAnchor MMechanicalAnchor { get; set; }
        public MPrestress MPrestress { get; set; }
    }
}
