/*
 * Draws a vertical list of fixed-height rows from SidebarItem entries, tracking which row is
 * hovered and which is selected. The mouse position maps to a row by integer division. A click on
 * an enabled, unselected row first raises selectionChanging with a fresh args object. Only if no
 * handler set Cancel does it move the selection and raise selectionChanged. SetItems and
 * SetSelectedIndex change state without raising either event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The blue page list on the left of SettingsForm: an icon and a text per item.
/// </summary>
public sealed class Sidebar : Control
{
    /// <summary>
    /// Row height in pixels; a mouse at y = 85 gives 85 / 40 = 2, the third row.
    /// </summary>
    private const int ItemHeight = 40;

    private SidebarItem[] items = new SidebarItem[0];

    private int selectedIndex;

    /// <summary>
    /// -1 means no row is hovered, which is also the value after the mouse leaves.
    /// </summary>
    private int hoverIndex = -1;

    private EventHandler<SidebarItemStateArgs> selectionChanging;

    private EventHandler selectionChanged;

    public Sidebar()
    {
        // All drawing happens in OnPaint, so double buffering avoids flicker and ResizeRedraw
        // repaints the full-width rows when the width changes.
        this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        this.ForeColor = Color.White;
    }

    /// <summary>
    /// selectedIndex is not range-checked; a value matching no row simply leaves every row
    /// unhighlighted.
    /// </summary>
    public void SetItems(SidebarItem[] items, int selectedIndex)
    {
        this.items = items;
        this.selectedIndex = selectedIndex;
        this.Invalidate();
    }

    public int GetSelectedIndex()
    {
        return this.selectedIndex;
    }

    public void SetSelectedIndex(int index)
    {
        this.selectedIndex = index;
        this.Invalidate();
    }

    /// <summary>
    /// An index outside the items array throws IndexOutOfRangeException.
    /// </summary>
    public void SetItemState(int index, bool enabled)
    {
        this.items[index].Enabled = enabled;
        this.Invalidate();
    }

    public void AddSelectionChanging(EventHandler<SidebarItemStateArgs> handler)
    {
        this.selectionChanging = (EventHandler<SidebarItemStateArgs>)Delegate.Combine(this.selectionChanging, handler);
    }

    public void AddSelectionChanged(EventHandler handler)
    {
        this.selectionChanged = (EventHandler)Delegate.Combine(this.selectionChanged, handler);
    }

    private int IndexAt(int y)
    {
        int index = y / ItemHeight;
        // Points below the last row map to -1, which both hover and click treat as no item.
        return index < this.items.Length ? index : -1;
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
        base.OnMouseMove(e);
        int index = this.IndexAt(e.Y);
        if (index != this.hoverIndex)
        {
            this.hoverIndex = index;
            this.Invalidate();
        }
    }

    protected override void OnMouseLeave(EventArgs e)
    {
        base.OnMouseLeave(e);
        this.hoverIndex = -1;
        this.Invalidate();
    }

    protected override void OnMouseClick(MouseEventArgs e)
    {
        base.OnMouseClick(e);
        int index = this.IndexAt(e.Y);
        // Clicks on empty space, on the current row or on a disabled row are ignored without
        // raising any event.
        if (index < 0 || index == this.selectedIndex || !this.items[index].Enabled)
            return;
        SidebarItemStateArgs args = new SidebarItemStateArgs();
        // Every handler gets the same args object, so any of them can veto; the last SetCancel
        // call decides.
        if (this.selectionChanging != null) this.selectionChanging.Invoke(this, args);
        if (args.GetCancel())
            return;
        this.selectedIndex = index;
        this.Invalidate();
        if (this.selectionChanged != null) this.selectionChanged.Invoke(this, EventArgs.Empty);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        for (int i = 0; i < this.items.Length; i++)
        {
            SidebarItem item = this.items[i];
            Rectangle bounds = new Rectangle(0, i * ItemHeight, this.Width, ItemHeight);
            if (i == this.selectedIndex)
            {
                // The selected row gets a lighter shade of the background colour.
                using (Brush brush = new SolidBrush(ControlPaint.Light(this.BackColor)))
                    e.Graphics.FillRectangle(brush, bounds);
            }
            if (item.Separated)
            {
                // A separator is a line across the top of the row, inset 8 pixels from each side.
                using (Pen pen = new Pen(ControlPaint.LightLight(this.BackColor)))
                    e.Graphics.DrawLine(pen, 8, bounds.Top, this.Width - 8, bounds.Top);
            }
            // Falls back to the normal image when the row is not hovered or has no hover image.
            Image image = i == this.hoverIndex && item.HoverImage != null ? item.HoverImage : item.Image;
            if (image != null)
                e.Graphics.DrawImage(image, new Rectangle(8, bounds.Top + (ItemHeight - 24) / 2, 24, 24));
            // Disabled rows draw their text in a darker shade of the foreground colour.
            Color color = item.Enabled ? this.ForeColor : ControlPaint.Dark(this.ForeColor);
            // The text starts at x = 40, after the 8-pixel margin and the 24-pixel icon, leaving a
            // 4-pixel right margin.
            Rectangle textBounds = new Rectangle(40, bounds.Top, this.Width - 44, ItemHeight);
            TextRenderer.DrawText(e.Graphics, item.Text, this.Font, textBounds, color, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }

    public sealed class SidebarItem
    {
        public string Text;

        public Bitmap Image;

        public Bitmap HoverImage;

        public bool Enabled;

        public bool Separated;

        public SidebarItem(string text, Bitmap image, Bitmap hoverImage, bool enabled, bool separated)
        {
            this.Text = text;
            this.Image = image;
            this.HoverImage = hoverImage;
            this.Enabled = enabled;
            this.Separated = separated;
        }
    }

    /// <summary>
    /// Passed to selectionChanging handlers; cancel starts false, so the change goes ahead unless a
    /// handler sets it.
    /// </summary>
    public sealed class SidebarItemStateArgs : EventArgs
    {
        private bool cancel;

        public void SetCancel(bool cancel)
        {
            this.cancel = cancel;
        }

        public bool GetCancel()
        {
            return this.cancel;
        }
    }
}
