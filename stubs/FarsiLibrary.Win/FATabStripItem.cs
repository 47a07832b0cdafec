// Stand-in for the FarsiLibrary.Win tab strip (outside code that no registry serves): one page of an
// FATabStrip, a Panel with the title shown in the strip's title row.
using System.Drawing;
using System.Windows.Forms;

namespace FarsiLibrary.Win
{
    public class FATabStripItem : Panel
    {
        private string m_strTitle = "";
        private bool m_bSelected;

        public FATabStripItem()
        {
        }

        /// <summary>The text of the item's title in the strip.</summary>
        public string Title
        {
            get { return m_strTitle; }
            set
            {
                m_strTitle = value ?? "";
                if (Parent != null)
                    Parent.Invalidate();
            }
        }

        /// <summary>True for the strip's selected item; setting it true selects the item (false on the selected one: none is).</summary>
        public bool Selected
        {
            get { return m_bSelected; }
            set
            {
                m_bSelected = value;
                FATabStrip strip = Parent as FATabStrip;
                if (strip == null)
                    return;
                if (value && strip.SelectedItem != this)
                    strip.SelectedItem = this;
                else if (!value && strip.SelectedItem == this)
                    strip.SelectedItem = null;
            }
        }

        /// <summary>Inside a strip the item always fills the area below the titles, whatever bounds it is given.</summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            FATabStrip strip = Parent as FATabStrip;
            if (strip != null)
            {
                Rectangle page = strip.PageRectangle();
                base.SetBoundsCore(page.X, page.Y, page.Width, page.Height, BoundsSpecified.All);
            }
            else
            {
                base.SetBoundsCore(x, y, width, height, specified);
            }
        }

        /// <summary>Set by the strip when the selection changes.</summary>
        internal void SetSelected(bool p_bSelected)
        {
            m_bSelected = p_bSelected;
        }
    }
}
