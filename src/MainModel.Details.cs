/*
 * Gives MainModel its PropertyChanged event and a method to raise it, and holds its three detail
 * models.
 */
using System;
using System.ComponentModel;

namespace obsaNex
{
    public partial class MainModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Keeps subscribed handlers out of the data when MainModel is serialized.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        public MEmbeddedParts MEmbeddedParts { get; set; }
        public MMechanicalAnchor MMechanicalAnchor { get; set; }
        public MPrestress MPrestress { get; set; }
    }
}
