/*
 * Starts App on the detected platform under a classic desktop lifetime, passing on the
 * command-line arguments.
 */
using Avalonia;

namespace MediaPlayerExample
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            AppBuilder.Configure<App>().UsePlatformDetect().StartWithClassicDesktopLifetime(args);
        }
    }
}
