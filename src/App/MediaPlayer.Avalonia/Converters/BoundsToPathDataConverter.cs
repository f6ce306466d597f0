using System;
using System.Collections.Generic;
using System.Globalization;
using Avalonia;
using Avalonia.Data.Converters;
using Avalonia.Media;

namespace HanumanInstitute.MediaPlayer.Avalonia
{
    /// <summary>
    /// Draws a part of the volume wedge, a triangle that grows from nothing at the left end to the
    /// full height at the right end. The inputs are the host's Bounds and a value on a 0..100
    /// scale. Parameter "0" gives the part from the left end up to the value, "1" the part from
    /// the value to the right end.
    /// </summary>
    public class BoundsToPathDataConverter : IMultiValueConverter
    {
        public object Convert(IList<object> values, Type targetType, object parameter, CultureInfo culture)
        {
            // Until both inputs have a value, as outside a Slider, there is nothing to draw.
            if (values.Count < 2 || values[0] is not Rect bounds || values[1] is not double value)
                return null;

            var share = Math.Clamp(value, 0d, 100d) / 100d;
            var width = bounds.Width;
            var height = bounds.Height;
            var split = new Point(width * share, height * (1d - share));
            var splitBottom = new Point(width * share, height);

            var points = (string)parameter == "1"
                ? new[] { splitBottom, split, new Point(width, 0d), new Point(width, height) }
                : new[] { new Point(0d, height), split, splitBottom };
            return new PolylineGeometry(points, true);
        }
    }
}
