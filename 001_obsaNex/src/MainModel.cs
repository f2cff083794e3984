using Autodesk.AutoCAD.EditorInput;
using System.Xml.Serialization;
using System.Windows.Threading;
using System.Windows;
using Autodesk.AutoCAD.Runtime;
using e建築工具.繪圖;
using e結構計算書.基礎工程;
using eFoundation.繪圖.建築結構圖;
using obsaNex;
using System.ComponentModel;
using PropertyChanged;

namespace obsaNex
{
    /// <summary>
    /// Fody weaves change notification into the auto-properties, so the event declared below is
    /// raised without hand-written setters.
    /// </summary>
    public class MainModel : INotifyPropertyChanged
    {
        /// <summary>
        /// This is a public field, so XmlSerializer saves it with the model. The empty constructor
        /// leaves it null until it is assigned.
        /// </summary>
        public MPileQuk MPileQuk;

        public event PropertyChangedEventHandler PropertyChanged;

        #region  判斷身分
        /// <summary>
        /// XmlIgnore keeps these runtime flags out of saved files, so they reset on every load.
        /// </summary>
        [XmlIgnore]
        public bool IsVerification { get; set; }

        [XmlIgnore]
        public bool HasNewVersion { get; set; }
        #endregion  判斷身分

        [XmlIgnore]
        public int PBValue { get; set; }

        [XmlIgnore]
        public bool IsPBVisible { get; set; }

        /// <summary>
        /// Screen DPI is read at runtime. It is ignored by serialization because it depends on the
        /// current display.
        /// </summary>
        [XmlIgnore]
        public double DPIX { get; set; }

        [XmlIgnore]
        public double DPIY { get; set; }

        #region 參數傳遞
        /// <summary>
        /// 頁籤
        /// </summary>
        public int TabItemSelect { get; set; }

        /// <summary>
        /// 頁籤的項目
        /// </summary>
        public int TabItemSubSelect { get; set; }
        #endregion

        public MainModel()
        {
        }
    }
}
