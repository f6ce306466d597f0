/*
 * Starts a headless Avalonia app for the whole test assembly with Skia rendering, then loads the
 * simple theme, the library's TextTrim styles and its Theme resources so that tests find them
 * through Application.Current.
 */
using System;
using Avalonia;
using Avalonia.Headless;
using Avalonia.Markup.Xaml.Styling;
using Avalonia.Themes.Simple;
using ThemeTests;

[assembly: AvaloniaTestApplication(typeof(TestApp))]

namespace ThemeTests
{
    /// <summary>
    /// Merges the library the way an app does: Theme.axaml as a resource include, TextTrim.axaml
    /// as a style include.
    /// </summary>
    public class TestApp : Application
    {
        /// <summary>
        /// UseHeadlessDrawing is false, so Skia really draws and measures the controls the tests
        /// lay out.
        /// </summary>
        public static AppBuilder BuildAvaloniaApp() =>
            AppBuilder.Configure<TestApp>()
                .UseSkia()
                .WithInterFont()
                .UseHeadless(new AvaloniaHeadlessPlatformOptions { UseHeadlessDrawing = false });

        public override void Initialize()
        {
            var baseUri = new Uri("avares://MediaPlayer.Avalonia.Tests/");
            // SimpleTheme goes first because later styles in the collection take precedence, so
            // the library's styles override its defaults.
            Styles.Add(new SimpleTheme());
            Styles.Add(new StyleInclude(baseUri) { Source = new Uri("avares://MediaPlayer.Avalonia/Styles/Default/TextTrim.axaml") });
            Resources.MergedDictionaries.Add(new ResourceInclude(baseUri) { Source = new Uri("avares://MediaPlayer.Avalonia/Styles/Default/Theme.axaml") });
        }
    }
}
