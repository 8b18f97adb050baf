/*
 * Panel that draws a caption at its top-left and a frame whose top edge begins at mid-caption
 * height and leaves a gap for the caption text. OnPaint measures the caption and stores the width
 * for DrawFocus. Hovering redraws the frame in black, leaving it gray otherwise, and Lng
 * translates the Caption property.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElrivioWS
{
    [DesignerCategory("Code")]
    public class PanelFlat : Panel
    {
        #region Variables

        bool _focused;
        /// <summary>
        /// Measured caption width plus 2, written in OnPaint and read by DrawFocus to end the top
        /// edge just after the text.
        /// </summary>
        int _width = 0;

        [Description("Caption text.")]
        public string Caption
        {
            get { return _caption; }
            set
            {
                _caption = value;
                this.Invalidate();
            }
        }
        string _caption = "";

        public PanelFlat()
        {
            this.BackColor = Color.Transparent;
            this.BorderStyle = BorderStyle.None;

            // turn on double buffering and user painting
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }
        #endregion

        #region Event management

        protected override void OnPaint(PaintEventArgs e)
        {
            StringFormat f = new StringFormat();
            f.Alignment = StringAlignment.Near;
            f.FormatFlags = StringFormatFlags.NoWrap;

            // Caption is blue when the panel is enabled and gray otherwise.
            e.Graphics.DrawString(_caption, Font, Enabled ? Brushes.Blue : Brushes.Gray, 2, 2, f);
            // Measurement is limited to the client width minus 10, so a long caption cannot push
            // the gap past the right edge.
            var s = e.Graphics.MeasureString(_caption, Font, ClientSize.Width - 10,  f);
            _width = (int)s.Width + 2;
            f.Dispose();

            DrawFocus(e.Graphics);
        }

        private void DrawFocus(Graphics graphics)
        {
            // Puts the top edge at the vertical middle of the caption text; a font height of 13
            // gives 8.
            int top = Font.Height / 2 + 2;

            // One polyline: a short stub at the left, then down the left side, across the bottom,
            // up the right side and back along the top to the end of the caption.
            graphics.DrawLines(_focused ? Pens.Black : Pens.Gray, new Point[] { 
                      new Point(2, top), new Point(0, top),
                      new Point(0, ClientSize.Height - 2), new Point(ClientSize.Width - 2, ClientSize.Height - 2),
                      new Point(ClientSize.Width - 2, top), new Point(_width + 2, top)});
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            _focused = true;
            using(Graphics g = this.CreateGraphics())
            DrawFocus(g);

            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _focused = false;
            using (Graphics g = this.CreateGraphics())
            DrawFocus(g);

            base.OnMouseLeave(e);
        }
        #endregion
    }
}
