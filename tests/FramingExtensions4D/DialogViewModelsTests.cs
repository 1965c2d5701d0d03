/*
 * Checks that each of three dialog view models passes the result of CloseView to a subscriber of
 * its Close event.
 */
using GarroRio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;
using GarroRio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using Xunit;

namespace Tests.FramingExtensions4D;

public class DialogViewModelsTests
{
    public static TheoryData<ViewModelBaseForDetails> ViewModels => new TheoryData<ViewModelBaseForDetails>
    {
        new ConfigurationSelectionMainViewModel(),
        new ConfigurationSettingsMainViewModel(),
        new DimensionConfigurationMainViewModel()
    };

    [Theory]
    [MemberData(nameof(ViewModels))]
    public void CloseViewReachesTheSubscriberWithTheResult(ViewModelBaseForDetails viewModel)
    {
        // Calling CloseView before anyone subscribes must not throw. After subscribing, the
        // handler is expected to receive true and then false.
        viewModel.CloseView(true);
        bool? closedWith = null;
        viewModel.Close += result => closedWith = result;
        viewModel.CloseView(true);
        Assert.True(closedWith);
        viewModel.CloseView(false);
        Assert.False(closedWith);
    }
}
