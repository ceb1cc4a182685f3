// Stand-in for the elements of the WinForms Ribbon control library (tabs, panels, buttons, orb
// menu items, separators), which no package registry serves. Written from what FormMain uses:
// an element shown on a Ribbon repaints it when Text, Enabled, Visible, Checked, Image,
// SmallImage or ToolTip is set; Click is raised with the button as sender.
using System.Collections.Generic;
using System.Drawing;

namespace System.Windows.Forms
{
    public enum RibbonElementSizeMode { Large, Medium }

    public enum RibbonButtonStyle { Normal, DropDown }

    public enum RibbonArrowDirection { Down, Left }

    public class RibbonTab
    {
        private List<RibbonPanel> panels = new List<RibbonPanel>();

        public List<RibbonPanel> Panels { get { return this.panels; } }
        public string Text { get; set; }
    }

    public class RibbonPanel
    {
        private List<RibbonItem> items = new List<RibbonItem>();

        public List<RibbonItem> Items { get { return this.items; } }
        public string Text { get; set; }
        // The image a collapsed panel would show; this stand-in never collapses a panel.
        public Image Image { get; set; }
    }

    /// <summary>
    /// Anything a panel or a drop-down holds. Owner is the Ribbon that last laid it out.
    /// </summary>
    public abstract class RibbonItem
    {
        private string text;
        private bool enabled = true;
        private bool visible = true;
        internal Ribbon Owner;

        public string Text { get { return this.text; } set { this.text = value; Changed(); } }
        public bool Enabled { get { return this.enabled; } set { this.enabled = value; Changed(); } }
        public bool Visible { get { return this.visible; } set { this.visible = value; Changed(); } }

        protected void Changed()
        {
            if (this.Owner != null)
                this.Owner.Invalidate();
        }
    }

    public class RibbonSeparator : RibbonItem
    {
    }

    public class RibbonButton : RibbonItem
    {
        private Image image;
        private Image smallImage;
        private string toolTip;
        private bool isChecked;
        private RibbonElementSizeMode maxSizeMode;
        private RibbonButtonStyle style;
        private List<RibbonItem> dropDownItems = new List<RibbonItem>();

        public event EventHandler Click;

        public RibbonButton()
        {
        }

        public RibbonButton(Image image)
        {
            this.image = image;
        }

        public Image Image { get { return this.image; } set { this.image = value; Changed(); } }
        public Image SmallImage { get { return this.smallImage; } set { this.smallImage = value; Changed(); } }
        public string ToolTip { get { return this.toolTip; } set { this.toolTip = value; Changed(); } }
        public bool Checked { get { return this.isChecked; } set { this.isChecked = value; Changed(); } }
        // Large shows Image over the text, Medium SmallImage beside it.
        public RibbonElementSizeMode MaxSizeMode { get { return this.maxSizeMode; } set { this.maxSizeMode = value; Changed(); } }
        // The ribbon never shrinks, so the smallest size, both size limits and the arrow
        // direction are only kept.
        public RibbonElementSizeMode MinSizeMode { get; set; }
        public Size MaximumSize { get; set; }
        public Size MinimumSize { get; set; }
        public RibbonArrowDirection DropDownArrowDirection { get; set; }
        public RibbonButtonStyle Style { get { return this.style; } set { this.style = value; Changed(); } }
        public List<RibbonItem> DropDownItems { get { return this.dropDownItems; } }

        internal void OnClick()
        {
            if (this.Click != null)
                this.Click(this, EventArgs.Empty);
        }
    }

    public class RibbonOrbMenuItem : RibbonButton
    {
    }

    public class RibbonDescriptionMenuItem : RibbonButton
    {
        public Rectangle DescriptionBounds { get; set; }
    }

    /// <summary>
    /// A gallery of buttons; only built, never shown by the program.
    /// </summary>
    public class RibbonButtonList
    {
        private List<RibbonButton> buttons = new List<RibbonButton>();

        public RibbonButtonList()
        {
        }

        public RibbonButtonList(IEnumerable<RibbonButton> buttons)
        {
            this.buttons.AddRange(buttons);
        }

        public List<RibbonButton> Buttons { get { return this.buttons; } }
        public bool FlowToBottom { get; set; }
        public Size ItemsSizeInDropwDownMode { get; set; }
    }

    public class RibbonOrbDropDown
    {
        private List<RibbonItem> menuItems = new List<RibbonItem>();

        public List<RibbonItem> MenuItems { get { return this.menuItems; } }
        // The menu opens as a context menu, which sizes and places itself; these are only kept.
        public int BorderRoundness { get; set; }
        public Point Location { get; set; }
        public string Name { get; set; }
        public Size Size { get; set; }
        public int TabIndex { get; set; }
    }

    public class RibbonQuickAccessToolbar
    {
        // The program hides it and puts nothing in it, so nothing is drawn for it.
        public bool Visible { get; set; }
    }
}
