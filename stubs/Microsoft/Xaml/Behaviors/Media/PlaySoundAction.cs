// Stand-in for Microsoft.Xaml.Behaviors.Wpf, which no registry here serves: only the action that the
// preloader creates to load that library early.
namespace Microsoft.Xaml.Behaviors.Media
{
    public class PlaySoundAction
    {
    }
}
