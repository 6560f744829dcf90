/*
 * Draws a vertical list of WSParseLinksArgs items, each as a 16-pixel icon beside its Request
 * text, with its MessageText below. WSLinksCollection raises Added on every Add or Clear, and the
 * box handles it with Measure, which recomputes every item's rectangle, request height and the
 * scroll size. OnPaint and OnMouseDown both read those cached rectangles, shifted by the scroll
 * position, so drawing and hit-testing use the same layout.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ChatGPT.WSControls
{
    /// <summary>
    /// The items of a WSLinksListBox; Add and Clear raise Added so the box re-measures and repaints.
    /// </summary>
    public class WSLinksCollection
    {
        private List<WSParseLinksArgs> List = new List<WSParseLinksArgs>();
        public event AddedEventHandler Added;

        public WSParseLinksArgs this[int Index] { get { return List[Index]; } }
        public int Count { get { return List.Count; } }
        public int IndexOf(WSParseLinksArgs Item) { return List.IndexOf(Item); }

        public void Add(WSParseLinksArgs Item)
        {
            List.Add(Item);
            // Raised after the list has changed, so the handler measures the new contents; with no
            // subscriber the ?. skips it.
            Added?.Invoke();
        }

        public void Clear()
        {
            List.Clear();
            Added?.Invoke();
        }
    }

    /// <summary>
    /// A scrollable list that draws each item's icon, request and answer stacked; a click selects
    /// the item under the pointer.
    /// </summary>
    public class WSLinksListBox : Panel
    {
        #region Construct #############################################################################################
        public WSLinksListBox()
        {
            DoubleBuffered = true;
            // Every Add or Clear re-measures all items, not only the new one, and then repaints.
            Items.Added += Measure;
        }
        #endregion
        #region Variables #############################################################################################
        public WSLinksCollection Items = new WSLinksCollection();
        private List<Rectangle> ItemBounds = new List<Rectangle>();
        private List<int> RequestHeights = new List<int>();
        private int Selected = -1;

        public int SelectedIndex
        {
            get { return Selected; }
            set { Selected = value; Invalidate(); }
        }

        public WSParseLinksArgs SelectedItem
        {
            get { return Selected >= 0 ? Items[Selected] : null; }
            // IndexOf gives -1 for an item not in Items, which clears the selection just as null
            // does.
            set { SelectedIndex = value == null ? -1 : Items.IndexOf(value); }
        }
        #endregion

        #region Events ################################################################################################
        /// <summary>
        /// Lays the items out one under another at the scroll width and sets the scroll height to
        /// their sum.
        /// </summary>
        private void Measure()
        {
            ItemBounds.Clear();
            RequestHeights.Clear();
            // Items take their width from the current AutoScrollMinSize width, not from the
            // panel's Width. Top accumulates so each item starts where the previous one ended.
            int Width = AutoScrollMinSize.Width, Top = 0;
            using (Graphics Graphics = CreateGraphics())
                for (int i = 0; i < Items.Count; i++)
                {
                    RequestHeights.Add(TextHeight(Graphics, Items[i].Request, Width));
                    // The 8 adds four pixels above the request and four below the answer. A
                    // request 18 high and an answer 36 high give 62, so the next item starts at
                    // Top 62.
                    int Height = 8 + RequestHeights[i] + TextHeight(Graphics, Items[i].MessageText, Width);
                    ItemBounds.Add(new Rectangle(0, Top, Width, Height));
                    Top += Height;
                }
            AutoScrollMinSize = new Size(Width, Top);
            Invalidate();
        }

        private int TextHeight(Graphics Graphics, string Text, int Width)
        {
            // Width minus 28 matches the text column in OnPaint: the icon is at X+4, text starts
            // at X+24, and four pixels are left on the right. The +1 covers the fraction the int
            // cast drops.
            return (int)Graphics.MeasureString(Text, Font, Width - 28).Height + 1;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // AutoScrollPosition is negative once the panel is scrolled, so this shifts the layout
            // rectangles into client coordinates.
            e.Graphics.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            using (Brush Fore = new SolidBrush(ForeColor), Highlight = new SolidBrush(Color.FromArgb(52, 53, 65)))
                for (int i = 0; i < ItemBounds.Count; i++)
                {
                    Rectangle Item = ItemBounds[i];
                    if (i == Selected) e.Graphics.FillRectangle(Highlight, Item);
                    e.Graphics.DrawImage(Items[i].Icon, Item.X + 4, Item.Y + 4, 16, 16);
                    RectangleF Text = new RectangleF(Item.X + 24, Item.Y + 4, Item.Width - 28, RequestHeights[i]);
                    e.Graphics.DrawString(Items[i].Request, Font, Fore, Text);
                    // The answer gets what is left of the item below the request, down to the
                    // item's bottom edge.
                    Text = new RectangleF(Text.X, Text.Bottom, Text.Width, Item.Bottom - Text.Bottom);
                    e.Graphics.DrawString(Items[i].MessageText, Font, Brushes.Silver, Text);
                }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Subtracting the negative scroll offset turns client coordinates back into layout
            // coordinates. FindIndex gives -1 when no item contains the point, which clears the
            // selection.
            Point Point = new Point(e.X - AutoScrollPosition.X, e.Y - AutoScrollPosition.Y);
            SelectedIndex = ItemBounds.FindIndex(Item => Item.Contains(Point));
        }
        #endregion
    }
}
