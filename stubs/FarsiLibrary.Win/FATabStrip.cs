// Stand-in for the FarsiLibrary.Win tab strip (outside code that no registry serves): a small WinForms
// control that shows a row of titles along its top and, below it, the one selected FATabStripItem.
// A click on a title selects that item. Items come in through Items.Add/AddRange or Controls.Add.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FarsiLibrary.Win
{
    public class FATabStrip : Control
    {
        #region Fields
        private const int TITLE_HEIGHT = 24;
        private const int TITLE_PADDING = 12;
        private readonly FATabStripItemCollection m_objItems;
        private FATabStripItem m_objSelectedItem;
        #endregion

        public FATabStrip()
        {
            m_objItems = new FATabStripItemCollection(this);
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                     | ControlStyles.ResizeRedraw, true);
            Size = new Size(350, 200);
        }

        #region Properties
        public FATabStripItemCollection Items
        {
            get { return m_objItems; }
        }

        /// <summary>The item shown; setting it shows that item and hides the others.</summary>
        public FATabStripItem SelectedItem
        {
            get { return m_objSelectedItem; }
            set
            {
                if (value != null && !m_objItems.Contains(value))
                    m_objItems.Add(value);
                m_objSelectedItem = value;
                for (int i = 0; i < m_objItems.Count; i++)
                {
                    FATabStripItem item = m_objItems[i];
                    item.SetSelected(item == value);
                    item.Visible = item == value;
                }
                if (value != null)
                    value.BringToFront();
                Invalidate();
            }
        }

        /// <summary>The area below the row of titles, where the items are placed.</summary>
        internal Rectangle PageRectangle()
        {
            Rectangle client = ClientRectangle;
            return new Rectangle(client.X, client.Y + TITLE_HEIGHT, client.Width, Math.Max(0, client.Height - TITLE_HEIGHT));
        }
        #endregion

        #region Items
        /// <summary>Called by the items collection when an item joins: it becomes a child control below the titles.</summary>
        internal void OnItemAdded(FATabStripItem p_objItem)
        {
            if (!Controls.Contains(p_objItem))
                Controls.Add(p_objItem);
            if (m_objSelectedItem == null || p_objItem.Selected)
                SelectedItem = p_objItem;
            else
                p_objItem.Visible = false;
            PerformLayout();
            Invalidate();
        }

        /// <summary>Every item fills the area below the titles.</summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            Rectangle page = PageRectangle();
            for (int i = 0; i < m_objItems.Count; i++)
            {
                if (m_objItems[i].Bounds != page)
                    m_objItems[i].Bounds = page;
            }
        }

        internal void OnItemRemoved(FATabStripItem p_objItem)
        {
            if (Disposing || IsDisposed)
                return;
            if (m_objSelectedItem == p_objItem)
                SelectedItem = m_objItems.Count > 0 ? m_objItems[0] : null;
            Invalidate();
        }

        protected override ControlCollection CreateControlsInstance()
        {
            return new TabStripControls(this);
        }

        /// <summary>Controls.Add of an FATabStripItem also adds it to Items; Controls.Remove takes it out again.</summary>
        private class TabStripControls : ControlCollection
        {
            private readonly FATabStrip m_objStrip;

            public TabStripControls(FATabStrip p_objStrip)
                : base(p_objStrip)
            {
                m_objStrip = p_objStrip;
            }

            public override void Add(Control value)
            {
                base.Add(value);
                FATabStripItem item = value as FATabStripItem;
                if (item != null && !m_objStrip.m_objItems.Contains(item))
                    m_objStrip.m_objItems.Add(item);
            }

            public override void Remove(Control value)
            {
                base.Remove(value);
                FATabStripItem item = value as FATabStripItem;
                if (item != null && m_objStrip.m_objItems.Contains(item))
                    m_objStrip.m_objItems.Remove(item);
            }
        }
        #endregion

        #region Titles
        /// <summary>The title row's rectangles, one per item, left to right.</summary>
        private List<Rectangle> titleRectangles()
        {
            List<Rectangle> rectangles = new List<Rectangle>();
            int x = 2;
            for (int i = 0; i < m_objItems.Count; i++)
            {
                int width = TextRenderer.MeasureText(m_objItems[i].Title ?? "", Font).Width + 2 * TITLE_PADDING;
                rectangles.Add(new Rectangle(x, 2, width, TITLE_HEIGHT - 2));
                x += width;
            }
            return rectangles;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.Clear(SystemColors.Control);
            List<Rectangle> rectangles = titleRectangles();
            for (int i = 0; i < rectangles.Count; i++)
            {
                FATabStripItem item = m_objItems[i];
                Rectangle r = rectangles[i];
                bool selected = item == m_objSelectedItem;
                using (Brush back = new SolidBrush(selected ? SystemColors.Window : SystemColors.ControlLight))
                {
                    g.FillRectangle(back, r);
                }
                g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height);
                using (Font font = new Font(Font, selected ? FontStyle.Bold : FontStyle.Regular))
                {
                    TextRenderer.DrawText(g, item.Title ?? "", font, r, SystemColors.ControlText,
                                          TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
                }
            }
            g.DrawLine(SystemPens.ControlDark, 0, TITLE_HEIGHT, Width, TITLE_HEIGHT);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            List<Rectangle> rectangles = titleRectangles();
            for (int i = 0; i < rectangles.Count; i++)
            {
                if (rectangles[i].Contains(e.Location))
                {
                    SelectedItem = m_objItems[i];
                    break;
                }
            }
        }
        #endregion
    }

    /// <summary>The items of an FATabStrip, in title order.</summary>
    public class FATabStripItemCollection
    {
        private readonly FATabStrip m_objStrip;
        private readonly List<FATabStripItem> m_lstItems = new List<FATabStripItem>();

        internal FATabStripItemCollection(FATabStrip p_objStrip)
        {
            m_objStrip = p_objStrip;
        }

        public int Count
        {
            get { return m_lstItems.Count; }
        }

        public FATabStripItem this[int p_iIndex]
        {
            get { return m_lstItems[p_iIndex]; }
        }

        public void Add(FATabStripItem p_objItem)
        {
            if (p_objItem == null || m_lstItems.Contains(p_objItem))
                return;
            m_lstItems.Add(p_objItem);
            m_objStrip.OnItemAdded(p_objItem);
        }

        public void AddRange(FATabStripItem[] p_arrItems)
        {
            foreach (FATabStripItem item in p_arrItems)
                Add(item);
        }

        internal bool Contains(FATabStripItem p_objItem)
        {
            return m_lstItems.Contains(p_objItem);
        }

        internal void Remove(FATabStripItem p_objItem)
        {
            m_lstItems.Remove(p_objItem);
            m_objStrip.OnItemRemoved(p_objItem);
        }
    }
}
