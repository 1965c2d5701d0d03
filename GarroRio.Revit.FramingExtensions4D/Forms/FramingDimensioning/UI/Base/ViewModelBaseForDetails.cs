using System;
using GarroRio.Wpf.Extensions.Base;

namespace GarroRio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base
{
    /// <summary>
    /// Base of the dimensioning dialogs' view models: CloseView asks whoever shows the view to close
    /// it with the given result.
    /// </summary>
    public class ViewModelBaseForDetails : NotifyPropertyChangedBase
    {
        public event Action<bool> Close;

        public void CloseView(bool result)
        {
            Close?.Invoke(result);
        }
    }
}
