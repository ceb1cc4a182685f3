using System.Windows.Forms;
using System.Drawing;

namespace IxviRa
{
    class MyCoolThemeSkin : RibbonProfesionalRendererColorTable 
    {
        public MyCoolThemeSkin()
        {
            // Each channel is Control minus 10, e.g. 240,240,240 gives 230,230,230. FromArgb
            // throws if a channel leaves 0..255, so every Control channel must be at least 10.
            RibbonBackground = System.Drawing.Color.FromArgb(System.Drawing.SystemColors.Control.R - 10, System.Drawing.SystemColors.Control.G - 10, System.Drawing.SystemColors.Control.B - 10);

            // These read RibbonBackground, so it must be set first; from 230,230,230 this gives
            // 243,240,234.
            TabContentNorth = System.Drawing.Color.FromArgb(RibbonBackground.R + 33 - 20, RibbonBackground.G + 30 - 20, RibbonBackground.B + 24-20);
            TabContentSouth = System.Drawing.Color.FromArgb(RibbonBackground.R + 41-30, RibbonBackground.G + 39 - 30, RibbonBackground.B + 32 - 30);

            TabSelectedGlow = System.Drawing.Color.FromArgb(RibbonBackground.R + 2, RibbonBackground.G + 2, RibbonBackground.B - 3);

            PanelTextBackground = System.Drawing.Color.FromArgb(RibbonBackground.R - 10, RibbonBackground.G - 10, RibbonBackground.B - 10);
            PanelTextBackgroundSelected = System.Drawing.Color.FromArgb((int)RibbonBackground.R, (int)RibbonBackground.G, (int)RibbonBackground.B);

        }

        private System.Drawing.Color ToGray(System.Drawing.Color c)
        {
            int iG = (c.R + c.G + c.B) / 3;
            return System.Drawing.Color.FromArgb(iG , iG , iG );
        }
    }
}
