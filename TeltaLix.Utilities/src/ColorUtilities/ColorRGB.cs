using System;
using System.Drawing;

namespace TeltaLix.Utilities.ColorUtilities
{
    /// <summary>
    /// Represents a RGB color.
    /// </summary>
    public class ColorRGB
    {
        #region Fields

        /// <summary>
        /// Represents the additive color red.
        /// </summary>
        public byte R;

        /// <summary>
        /// Represents the additive color green.
        /// </summary>
        public byte G;

        /// <summary>
        /// Represents the additive color blue.
        /// </summary>
        public byte B;

        /// <summary>
        /// The color's alpha value.
        /// </summary>
        public byte A;

        #endregion Fields

        /// <summary>
        /// Initializes a new instance of the ColorRGB class.
        /// </summary>
        public ColorRGB()
        {
            // The default colour is opaque white.
            R = 255;
            G = 255;
            B = 255;
            A = 255;
        }

        /// <summary>
        /// Initializes a new instance of the ColorRGB class a from a System.Drawing.Color.
        /// </summary>
        /// <param name="value">Color value</param>
        public ColorRGB(Color value)
        {
            R = value.R;
            G = value.G;
            B = value.B;
            A = value.A;
        }

        /// <summary>
        /// Returns a System.Drawing.Color from an TeltaLix.Utilities.ColorUtilities.ColorRGB
        /// </summary>
        /// <param name="rgb">The RGB representation of the color</param>
        public static implicit operator Color(ColorRGB rgb)
        {
            // Color.FromArgb takes alpha first.
            return Color.FromArgb(rgb.A, rgb.R, rgb.G, rgb.B);
        }

        /// <summary>
        /// Returns an RGB from a System.Drawing.Color
        /// </summary>
        /// <param name="c">The System.Drawing.Color to convert</param>
        public static explicit operator ColorRGB(Color c)
        {
            return new ColorRGB(c);
        }

        /// <summary>
        /// Creates and returns a RGB object from HSL values.
        /// </summary>
        /// <param name="H">Hue</param>
        /// <param name="S">Saturation</param>
        /// <param name="L">Lightness</param>
        public static ColorRGB FromHSL(double H, double S, double L)
        {
            return FromHSLA(H, S, L, 1);
        }

        /// <summary>
        /// Creates and returns a RGB object from HSLA values.
        /// </summary>
        /// <param name="H">Hue</param>
        /// <param name="S">Saturation</param>
        /// <param name="L">Lightness</param>
        /// <param name="A">Alpha</param>
        public static ColorRGB FromHSLA(double H, double S, double L, double A)
        {
            // Only the upper bound of alpha is clamped. A negative A fails later in
            // Convert.ToByte.
            if (A > 1)
                A = 1;
            double r = L, g = L, b = L;
            // Chroma-based HSL to RGB: v is the largest channel. Example: L=0.5, S=1 gives v=1 and
            // m=0, so the colour is fully saturated.
            double v = (L <= 0.5) ? (L * (1.0 + S)) : (L + S - L * S);

            // When v is 0 (black, or L=0), all three channels keep the grey value L.
            if (v > 0)
            {
                var m = L + L - v;
                var sv = (v - m) / v;
                // H is expected in 0..1. Scaling it by 6 picks one of six hue sectors, and fract
                // is the position inside that sector.
                H *= 6;
                var sextant = (int)H;
                var fract = H - sextant;
                var vsf = v * sv * fract;
                var mid1 = m + vsf;
                var mid2 = v - vsf;

                // H=1 gives sextant 6, which is sector 0 again as hue is a circle. H<0 gives a negative
                // sextant, which matches no case, so r, g and b stay at L and the result is grey.
                switch (sextant)
                {
                    case 0:
                    case 6:
                        r = v;
                        g = mid1;
                        b = m;
                        break;

                    case 1:
                        r = mid2;
                        g = v;
                        b = m;
                        break;

                    case 2:
                        r = m;
                        g = v;
                        b = mid1;
                        break;

                    case 3:
                        r = m;
                        g = mid2;
                        b = v;
                        break;

                    case 4:
                        r = mid1;
                        g = m;
                        b = v;
                        break;

                    case 5:
                        r = v;
                        g = m;
                        b = mid2;
                        break;
                }
            }
            // Channels are expected in 0..1. Convert.ToByte rounds, and it throws
            // OverflowException for values above 255 or below 0, for example a negative alpha.
            return new ColorRGB {
                R = Convert.ToByte(r * 255.0f),
                G = Convert.ToByte(g * 255.0f),
                B = Convert.ToByte(b * 255.0f),
                A = Convert.ToByte(A * 255.0f)
            };
        }

        /// <summary>
        /// Gets the hue-saturation-lightness (HSL) hue value.
        /// </summary>
        public float H
        {
            // GetHue returns degrees in 0..360, so dividing by 360 gives the same 0..1 range that
            // FromHSLA takes.
            get { return ((Color)this).GetHue() / 360f; }
        }

        /// <summary>
        /// Gets the hue-saturation-lightness (HSL) saturation value.
        /// </summary>
        public float S
        {
            get { return ((Color)this).GetSaturation(); }
        }

        /// <summary>
        /// Gets the hue-saturation-lightness (HSL) lightness value.
        /// </summary>
        public float L
        {
            // System.Drawing's brightness is HSL lightness, (max+min)/2, so it matches the L used
            // by FromHSLA.
            get { return ((Color)this).GetBrightness(); }
        }
    }
}
