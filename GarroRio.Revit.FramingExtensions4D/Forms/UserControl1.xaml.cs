/*
 * WPF window code-behind that holds a frame end type and raises a change notification each time it
 * is set, so bindings in its XAML pick up new values.
 */
using System.Windows;
using System.ComponentModel;
using GarroRio.Revit.FramingExtensions4D.FramingJoins;

namespace GarroRio.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Логика взаимодействия для UserControl1.xaml
    /// </summary>
    public partial class UserControl1 : Window, INotifyPropertyChanged
    {
        public UserControl1()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Raises PropertyChanged on every set, even when the value does not change; it starts as
        /// _0Y2X.
        /// </summary>
        public FrameEndType EndType { get => _endType; set { _endType = value; RaisePropertyChanged(nameof(EndType)); } }
        FrameEndType _endType = FrameEndType._0Y2X;

        public event PropertyChangedEventHandler? PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
