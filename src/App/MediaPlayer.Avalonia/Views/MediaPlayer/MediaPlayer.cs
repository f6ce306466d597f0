using Avalonia.Controls.Primitives;

namespace HanumanInstitute.MediaPlayer.Avalonia
{
    /// <summary>
    /// The media player control. Its look comes from the MediaPlayer control theme.
    /// </summary>
    public class MediaPlayer : TemplatedControl
    {
    }
}
