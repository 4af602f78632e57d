/*
 * Converts colors between 8-bit RGB and a 10-bit YCbCr form, with luma in 0..1023 and signed
 * chroma in -512..511. It also provides a brute-force round-trip test. Each direction scales the
 * channels to [0,1], applies a fixed matrix, then rounds and clamps.
 */
using System;
using System.Drawing;

namespace LORREVEX.Forms
{
    public class ColorHelper
    {
        /// <summary>
        /// Worked example: pure red (255,0,0) gives y=round(0.2989*1023)=306 and
        /// cb=round(-172.58)=-173. It gives cr=round(511.5)=512, which the clamp cuts to 511. White
        /// gives y=1023 and cb=cr=0.
        /// </summary>
        public static void RGB2YCbCr(Color rgb, out int y, out int cb, out int cr)
        {
            // Note [0..1] colors!
            double r = (double)rgb.R / 255;
            double g = (double)rgb.G / 255;
            double b = (double)rgb.B / 255;

            // Checked against Altera App Note
            y = Math.Max(0, Math.Min(1023, (int)Math.Round((0.2989 * r + 0.5866 * g + 0.1145 * b) * 1023)));
            cb = Math.Max(-512, Math.Min(511, (int)Math.Round((-0.1687 * r - 0.3313 * g + 0.5000 * b) * 1023)));
            cr = Math.Max(-512, Math.Min(511, (int)Math.Round((0.5000 * r - 0.4184 * g - 0.0816 * b) * 1023)));
        }

        /// <summary>
        /// Inverse of RGB2YCbCr: the chroma is divided by the same 1023 factor. Each channel is
        /// clamped to 0..255 because the matrix can leave that range for arbitrary y, cb and cr.
        /// </summary>
        public static Color YCbCr2RGB(int y, int cb, int cr)
        {
            // Note [0..1] colors!
            double yy = (double)y / 1023;
            double ccb = (double)cb / 1023;
            double ccr = (double)cr / 1023;

            // Checked against Altera App Note
            int r = Math.Max(0, Math.Min(255, (int)Math.Round(255 * (yy + 0.0000 * ccb + 1.4022 * ccr))));
            int g = Math.Max(0, Math.Min(255, (int)Math.Round(255 * (yy - 0.3456 * ccb - 0.7145 * ccr))));
            int b = Math.Max(0, Math.Min(255, (int)Math.Round(255 * (yy + 1.7710 * ccb + 0.0000 * ccr))));

            return Color.FromArgb(r, g, b);
        }

        #region Check
        /// <summary>
        /// Converts every color with channels 0..254 there and back and throws on the first one
        /// that differs. The alpha of 255 matches what Color.FromArgb(r, g, b) in YCbCr2RGB
        /// produces.
        /// </summary>
        public static void Check()
        {
            for (int r = 0; r < 255; r++)
            {
                for (int g = 0; g < 255; g++)
                {
                    for (int b = 0; b < 255; b++)
                    {
                        Color c = Color.FromArgb(255, r, g, b);

                        int y, cb, cr;
                        RGB2YCbCr(c, out y, out cb, out cr);

                        Color x = YCbCr2RGB(y, cb, cr);

                        if (x != c)
                        {
                            throw new Exception("Error");
                        }


                    }
                }
            }
        }
        #endregion
    }
}
