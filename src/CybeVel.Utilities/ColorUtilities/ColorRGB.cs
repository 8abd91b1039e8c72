/*
 * Holds a colour as four byte channels, converts to and from System.Drawing.Color, and builds
 * colours from hue, saturation and lightness given on a 0 to 1 scale. The H, S and L properties
 * read back through the implicit Color conversion, with hue divided by 360 so it matches the scale
 * FromHSL expects.
 */
namespace CybeVel.Utilities.ColorUtilities
{
    using System;
    using System.Drawing;

    public class ColorRGB
    {
        public byte R;
        public byte G;
        public byte B;
        public byte A;

        /// <summary>
        /// Defaults to opaque white, with every channel at 255.
        /// </summary>
        public ColorRGB()
        {
            this.R = 0xff;
            this.G = 0xff;
            this.B = 0xff;
            this.A = 0xff;
        }

        public ColorRGB(Color value)
        {
            this.R = value.R;
            this.G = value.G;
            this.B = value.B;
            this.A = value.A;
        }

        /// <summary>
        /// Implicit because no data is lost; Color.FromArgb takes alpha first.
        /// </summary>
        public static implicit operator Color(ColorRGB rgb)
        {
            return Color.FromArgb(rgb.A, rgb.R, rgb.G, rgb.B);
        }

        public static explicit operator ColorRGB(Color c)
        {
            return new ColorRGB(c);
        }

        public static ColorRGB FromHSL(double H, double S, double L)
        {
            // Full opacity, passed as 1.0.
            return FromHSLA(H, S, L, 1.0);
        }

        /// <summary>
        /// All inputs use a 0 to 1 scale. A is clamped only above 1; a negative A, or a channel
        /// that ends far outside 0 to 1, makes Convert.ToByte throw OverflowException.
        /// </summary>
        public static ColorRGB FromHSLA(double H, double S, double L, double A)
        {
            if (A > 1.0)
            {
                A = 1.0;
            }
            double red = L;
            double green = L;
            double blue = L;
            // v is the largest of the three channels; m = 2L - v below is the smallest.
            double v = (L <= 0.5) ? (L * (1.0 + S)) : ((L + S) - (L * S));
            // When v is 0, which happens at L = 0, all channels keep the value L, giving black.
            if (v > 0.0)
            {
                double m = L + L- v;
                double sv = (v - m) / v;
                // H wraps into [0,1) and is spread over six sextants. Example: H=0.5, S=1, L=0.5
                // gives v=1, m=0 and H=3.0, so sextant 3 with fract 0, giving red=0, green=1,
                // blue=1, i.e. cyan (0,255,255). A negative H leaves a negative sextant that no
                // case matches, so the colour stays grey at L.
                H = H % 1.0 * 6.0;
                int sextant = (int) H;
                double fract = H - sextant;
                // vsf is the linear ramp between m and v inside the sextant; mid1 rises from m and
                // mid2 falls from v.
                double vsf = v * sv * fract;
                double mid1 = m + vsf;
                double mid2 = v - vsf;
                switch (sextant)
                {
                    case 0:
                        red = v;
                        green = mid1;
                        blue = m;
                        break;

                    case 1:
                        red = mid2;
                        green = v;
                        blue = m;
                        break;

                    case 2:
                        red = m;
                        green = v;
                        blue = mid1;
                        break;

                    case 3:
                        red = m;
                        green = mid2;
                        blue = v;
                        break;

                    case 4:
                        red = mid1;
                        green = m;
                        blue = v;
                        break;

                    case 5:
                        red = v;
                        green = m;
                        blue = mid2;
                        break;
                }
            }
            // Convert.ToByte rounds to the nearest value with ties to even, so 0.5 × 255 = 127.5
            // becomes 128.
            return new ColorRGB { R = Convert.ToByte(red * 255), G = Convert.ToByte(green * 255), B = Convert.ToByte(blue * 255), A = Convert.ToByte(A * 255) };
        }

        public float H
        {
            get
            {
                // GetHue returns degrees from 0 to 360; dividing gives the 0 to 1 scale that
                // FromHSLA takes.
                return ((Color)this).GetHue() / 360f;
            }
        }

        public float S
        {
            get
            {
                return ((Color)this).GetSaturation();
            }
        }

        public float L
        {
            get
            {
                // GetBrightness returns the HSL lightness, matching the L that FromHSLA takes.
                return ((Color)this).GetBrightness();
            }
        }
    }
}
