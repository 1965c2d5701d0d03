/*
 * Holds an 8-bit RGBA color that converts to and from System.Drawing.Color and can be built from
 * hue, saturation and lightness. FromHSLA computes the channels as fractions from 0 to 1 and
 * scales them to bytes. The H, S and L properties read them back through Color.
 */
using System;
using System.Drawing;

namespace GarroRio.Utilities.ColorUtilities
{
    public class ColorRGB
    {
        public Byte R;
        public Byte G;
        public Byte B;
        public Byte A;

        /// <summary>
        /// Default is opaque white.
        /// </summary>
        public ColorRGB()
        {
            R = 255;
            G = 255;
            B = 255;
            A = 255;
        }

        public ColorRGB(Color value)
        {
            R = value.R;
            G = value.G;
            B = value.B;
            A = value.A;
        }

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
            return FromHSLA(H, S, L, 1.0);
        }
        /// <summary>
        /// Expects H, S, L and A as fractions from 0 to 1; A above 1 is clamped. Example: H 0, S 1,
        /// L 0.5 gives v 1, m 0 and sextant 0, so the result is pure red 255, 0, 0. H 0.5 gives
        /// sextant 3, which is cyan.
        /// </summary>
        public static ColorRGB FromHSLA(double H, double S, double L, double A)
        {
            if (A > 1.0)
            {
                A = 1.0;
            }
            var r = L;
            var g = L;
            var b = L;
            double v;
            v = (L <= 0.5) ? (L * (1.0 + S)) : (L + S - L * S);
            // v is the largest channel. When it is 0, as for L 0, all channels keep the gray value
            // L.
            if (v > 0)
            {
                double m;
                double sv;
                int sextant;
                double fract, vsf, mid1, mid2;
                // m is the smallest channel. fract is the position inside the 60-degree sextant
                // that decides which channel ramps.
                m = L + L - v;
                sv = (v - m) / v;
                H *= 6.0;
                sextant = (int)H;
                fract = H - sextant;
                vsf = v * sv * fract;
                mid1 = m + vsf;
                mid2 = v - vsf;
                switch (sextant)
                {
                    case 0:
                    // Sextant 6 arises for H exactly 1 and is treated as red, like sextant 0.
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
            ColorRGB color = new ColorRGB();
            // Convert.ToByte rounds to the nearest integer and throws OverflowException for
            // results outside 0 to 255. Inputs outside the 0 to 1 range, including a negative A,
            // can produce such results.
            color.R = Convert.ToByte(r * 255.0f);
            color.G = Convert.ToByte(g * 255.0f);
            color.B = Convert.ToByte(b * 255.0f);
            color.A = Convert.ToByte(A * 255f);
            return color;
        }

        /// <summary>
        /// Hue is divided by 360 so it matches the 0 to 1 scale FromHSLA takes; S and L are already
        /// fractions.
        /// </summary>
        public float H { get { return ((Color)this).GetHue() / 360; } }
        public float S { get { return ((Color)this).GetSaturation(); } }
        public float L { get { return ((Color)this).GetBrightness(); } }
    }
}
