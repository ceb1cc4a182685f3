/*
 * Builds a ribbon colour palette from the system Control colour: the constructor sets a background
 * from it and moves each other colour away from that background by fixed per-channel offsets,
 * clamped into range by FromRgb.
 */
using System.Windows.Forms;
using System.Drawing;

namespace IxviRa
{
    class MyCoolThemeSkin : RibbonProfesionalRendererColorTable 
    {
        public MyCoolThemeSkin()
        {
            // Each channel is Control minus 10, e.g. 240,240,240 gives 230,230,230. FromRgb keeps
            // every channel within 0..255, so a white or a black Control colour gives colours too.
            RibbonBackground = FromRgb(System.Drawing.SystemColors.Control.R - 10, System.Drawing.SystemColors.Control.G - 10, System.Drawing.SystemColors.Control.B - 10);

            // With a 230,230,230 background this gives 243,240,234, and the south colour on the
            // next line gives 241,239,232.
            TabContentNorth = FromRgb(RibbonBackground.R + 33 - 20, RibbonBackground.G + 30 - 20, RibbonBackground.B + 24-20);
            TabContentSouth = FromRgb(RibbonBackground.R + 41-30, RibbonBackground.G + 39 - 30, RibbonBackground.B + 32 - 30);

            TabSelectedGlow = FromRgb(RibbonBackground.R + 2, RibbonBackground.G + 2, RibbonBackground.B - 3);

            PanelTextBackground = FromRgb(RibbonBackground.R - 10, RibbonBackground.G - 10, RibbonBackground.B - 10);
            PanelTextBackgroundSelected = System.Drawing.Color.FromArgb(RibbonBackground.R, RibbonBackground.G, RibbonBackground.B);

        }

        /// <summary>
        /// Clamps each channel to 0..255 so offsets past either end never make Color.FromArgb
        /// throw.
        /// </summary>
        private static System.Drawing.Color FromRgb(int r, int g, int b)
        {
            return System.Drawing.Color.FromArgb(System.Math.Max(0, System.Math.Min(255, r)),
                System.Math.Max(0, System.Math.Min(255, g)), System.Math.Max(0, System.Math.Min(255, b)));
        }

        private System.Drawing.Color ToGray(System.Drawing.Color c)
        {
            // Integer average of the three channels, e.g. 230,240,250 gives 240.
            int iG = (c.R + c.G + c.B) / 3;
            return System.Drawing.Color.FromArgb(iG , iG , iG );
        }
    }
}
