using Autodesk.AutoCAD.Runtime;
using System;
using System.ComponentModel;
using System.Windows;
using System.Xml.Serialization;

namespace obsaNex
{
    public class MainStart : IExtensionApplication
    {
        [CommandMethod("ERC")]
        public void ERC()
        {
        }

        public void Initialize()
        {
        }

        public void Terminate()
        {
        }

        public static string ProjectName;
        public static string DesignName;
        public static string UserPath;
        public static MainWindow MainWindow;
        public double CurrentVersion;
    }

    public class MainWindow : Window
    {
        static MainWindow()
        {
            // The static constructor runs once, before first use of MainWindow, so Model is shared
            // by every window instance and exists even before any window is created.
            Model = new MainModel();
        }

        public static MainModel Model;
    }

    public class Concrete
    {
        public double Ec { get; set; }

        public static double Gamma { get; set; }

        public static double Nu { get; set; }

        public double Fc { get; set; }

        public double Ft { get; set; }

        public double Ftk { get; set; }

        public Concrete(string Type)
        {
        }

        static Concrete()
        {
            // Static defaults shared by every Concrete instance; changing Gamma or Nu here changes
            // it for all concrete objects at once.
            Gamma = 20;
            Nu = 0.2;
        }
    }

    public class Bar
    {
        public string FontSign { get; set; }

        public double Es { get; set; }

        public static double Gamma { get; set; }

        public static double Nu { get; set; }

        public double Fy { get; set; }

        public double Fyc { get; set; }

        public Bar(string Type)
        {
        }

        static Bar()
        {
            // Shared defaults for all bars, independent of the Type passed to the constructor.
            Gamma = 78.5;
            Nu = 0.3;
        }
    }

    public class MainModel : INotifyPropertyChanged
    {
        [XmlIgnore]
        public bool IsVerification { get; set; }

        [XmlIgnore]
        public bool HasNewVersion { get; set; }

        [XmlIgnore]
        public int PBValue { get; set; }

        [XmlIgnore]
        public bool IsPBVisible { get; set; }

        [XmlIgnore]
        public double DPIX { get; set; }

        [XmlIgnore]
        public double DPIY { get; set; }

        /// <summary>
        /// Not XmlIgnore, so tab selection is saved and restored with the model.
        /// </summary>
        public int TabItemSelect { get; set; }

        public int TabItemSubSelect { get; set; }

        public MainModel()
        {
        }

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

        public MEmbeddedParts MEmbeddedParts;
        public MMechanicalAnchor MMechanicalAnchor;
        public MPrestress MPrestress;
    }
}
