using System.Windows;

namespace GarroRio.Common.UI.ViewInitialization
{
    /// <summary>
    /// Prepares a view once its XAML is loaded and before its data context is set.
    /// </summary>
    public interface IViewInitializer
    {
        void InitializeView(Window view);
    }
}
