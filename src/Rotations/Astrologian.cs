/*
 * Declares the PropertyChanged event, so this class implements INotifyPropertyChanged.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace MelmeVan.Rotations
{
    public sealed partial class Astrologian : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
