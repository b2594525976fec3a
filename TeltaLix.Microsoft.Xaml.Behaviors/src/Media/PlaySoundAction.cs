using System.Media;
using System.Windows;

namespace TeltaLix.Microsoft.Xaml.Behaviors.Media;

/// <summary>
/// Plays the wave file at Source when its trigger fires.
/// </summary>
public class PlaySoundAction : TriggerAction
{
    public string Source { get; set; }

    protected internal override void Invoke(object parameter)
    {
        if (!string.IsNullOrEmpty(Source))
            new SoundPlayer(Source).Play();
    }

    protected override Freezable CreateInstanceCore() => new PlaySoundAction();
}
