// Stand-in for Microsoft.Xaml.Behaviors.Media.PlaySoundAction: only created by the preloader, so
// it has no members.
namespace Microsoft.Xaml.Behaviors.Media
{
    /// <summary>The trigger action that plays a sound; nothing here plays one.</summary>
    public class PlaySoundAction
    {
    }
}
