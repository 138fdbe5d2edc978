/*
 * Blends colors and floats linearly and darkens colors by a fraction; Lerp applies LerpFloat to
 * each RGB channel.
 */
using System.Drawing;

namespace EvsaRex {
    public static class Extensions {
        /// <summary>
        /// Amount 0 yields start and 1 yields end, so 10 toward 20 at 0.25 gives 12.5.
        /// </summary>
        public static float LerpFloat (this float start, float end, float amount) {
            // Get difference.
            float diff = (end - start) * amount;
            return start + diff;
        }
        public static Color Lerp (this Color color, Color to, float amount) {
            // Start values.
            float sr = color.R, sg = color.G, sb = color.B;
            // Target values.
            float er = to.R, eg = to.G, eb = to.B;

            // The byte casts truncate, so 12.9 becomes 12; channels stay within 0 to 255 only
            // while amount is within 0 to 1.
            byte red = (byte)LerpFloat(sr, er, amount),
                 green = (byte)LerpFloat(sg, eg, amount),
                 blue = (byte)LerpFloat(sb, eb, amount);

            // The source alpha is not carried over, so the result is opaque.
            return Color.FromArgb(red, green, blue);
        }
        /// <summary>
        /// Each channel is scaled by one minus amount, so 200 at 0.25 becomes 150.
        /// </summary>
        public static Color Darken (this Color color, float amount) {
            // Apply darken method.
            float new_r = color.R * (1.0f - amount),
                  new_g = color.G * (1.0f - amount),
                  new_b = color.B * (1.0f - amount);
            // Create the color byte values.
            byte red = (byte)new_r,
                 green = (byte)new_g,
                 blue = (byte)new_b;
            return Color.FromArgb(red, green, blue);
        }
    }
}
