/*
 * Borderless pop-up window that paints its own gradient caption, icon, title, close box and
 * optional resize grip, and does its own dragging and resizing. Mouse-down in the caption strip or
 * the bottom-right grip sets a moving or sizing flag and captures the mouse. OnMouseMove then
 * shifts the location or recomputes the size from the press point until mouse-up clears both
 * flags. Hover state and activation state each pick the colors used when painting. Clicking the
 * close box sets DialogResult to Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace ElrivioWS
{
    [DesignerCategory("Code")]
    public class FormPopup : Form
    {
        #region Variables

        /// <summary>
        /// True while the mouse is over the form, set by OnMouseEnter/OnMouseLeave; it is not
        /// keyboard focus, and only chooses black or gray pens in DrawFocus.
        /// </summary>
        bool _focused;
        bool _sizing;
        bool _moving;
        /// <summary>
        /// Set by activation events; picks the active caption gradient in OnPaint.
        /// </summary>
        bool _active;

        [Description("True if window is sizeable, false if not.")]
        public bool Sizeable
        {
            get { return _sizeable; }
            set
            {
                _sizeable = value;
                // Repaints so the resize grip appears or disappears; OnMouseDown also checks this
                // flag before starting a resize.
                this.Invalidate();
            }
        }

        /// <summary>
        /// Caption height in pixels. It also sets the size of the close box, the icon and the title
        /// inset. With 20, MinimumSize becomes 60x40.
        /// </summary>
        int _caption = 20;
        /// <summary>
        /// Side of the bottom-right square that starts a resize.
        /// </summary>
        int _grip = 10;
        /// <summary>
        /// Mouse position in client coordinates at the moment of the press, used as the reference
        /// for the deltas in OnMouseMove.
        /// </summary>
        Point _point = new Point();
        /// <summary>
        /// Form size at the start of a resize; new sizes are this plus the mouse delta.
        /// </summary>
        Size _size = new Size();

        Color _colorWindowUp = Color.White;
        Color _colorWindowBottom = Color.LightBlue;
        Color _colorCaptionUp = Color.White;
        Color _colorCaptionBottom = Color.LightBlue;
        Color _colorActiveUp = Color.White;
        Color _colorActiveBottom = Color.LightSkyBlue;
        bool _sizeable = true;

        #endregion

        #region Constructor
        public FormPopup()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;

            this.MinimumSize = new Size(_caption * 3, _caption * 2);

            // User painting with double buffering and redraw on resize, so OnPaint draws the whole
            // window without flicker.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }
        #endregion

        #region Event management

        protected override void OnActivated(EventArgs e)
        {
            _active = true;
            Invalidate();

            base.OnActivated(e);
        }

        protected override void OnDeactivate(EventArgs e)
        {
            _active = false;
            Invalidate();

            base.OnDeactivate(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle r;

            // form
            r = new Rectangle(0, _caption, Width, Height - _caption);
            // Body gradient fills everything below the caption band.
            using (var b = new LinearGradientBrush(r, _colorWindowUp, _colorWindowBottom,
                                    LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(b, r);

            // caption
            r = new Rectangle(0, 0, Width, _caption);
            // Caption gradient uses the active colors only while the form is activated.
            using (var b = new LinearGradientBrush(r, _active ? _colorActiveUp : _colorCaptionUp,
                        _active ? _colorActiveBottom : _colorCaptionBottom, LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(b, r);

            // caption content
            using (var icon = Icon.ToBitmap())
                e.Graphics.DrawImage(icon, new Rectangle(2, 2, _caption - 4, _caption - 4));
            using (var f = new StringFormat())
            {
                f.Alignment = StringAlignment.Near;
                f.LineAlignment = StringAlignment.Center;
                f.Trimming = StringTrimming.EllipsisCharacter;
                f.FormatFlags = StringFormatFlags.NoWrap;

                // Title starts right of the icon and stops one caption-width before the right
                // edge, leaving room for the close box. Long titles end with an ellipsis.
                e.Graphics.DrawString(Text, Font, Brushes.Black
                    , new RectangleF(_caption, 2, Width - _caption * 2, _caption - 4), f);

                DrawFocus(e.Graphics);
            }
        }

        /// <summary>
        /// Draws the outer frame, the caption separator, the close box with its X cross and, when
        /// sizeable, the grip triangle. It is called from OnPaint and directly from the mouse
        /// enter/leave handlers.
        /// </summary>
        private void DrawFocus(Graphics graphics)
        {
            graphics.DrawRectangle(_focused ? Pens.Black : Pens.Gray, 0, 0, Width - 1, Height - 1);
            graphics.DrawLine(_focused ? Pens.Black : Pens.Gray, 0, _caption, Width, _caption);

            // Close box square; with Width 200 and caption 20 it spans x 182 to 196 and y 3 to 17,
            // and the two lines below draw its diagonals.
            graphics.DrawRectangle(_focused ? Pens.Black : Pens.Gray, Width - _caption + 2, 3, _caption - 6, _caption - 6);

            graphics.DrawLine(_focused ? Pens.Black : Pens.Gray, Width - _caption + 2, 3, Width - 4, _caption - 3);
            graphics.DrawLine(_focused ? Pens.Black : Pens.Gray, Width - 4, 3, Width - _caption + 2, _caption - 3);

            if (_sizeable)
                graphics.DrawLines(_focused ? Pens.Black : Pens.Gray, new Point[] {
                      new Point(Width - 3, Height - 3), new Point(Width - _grip, Height - 3),
                      new Point(Width - 3, Height - _grip), new Point(Width - 3, Height - 3)});
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Rectangle r;

            // Drag strip is the caption minus the close box area, so pressing the close box does
            // not start a move.
            r = new Rectangle(0, 0, Width - _caption, _caption);
            if (e.Button == MouseButtons.Left && r.Contains(PointToClient(MousePosition)))
            {
                _point.X = e.X;
                _point.Y = e.Y;
                _moving = true;
                Capture = true;
            }

            r = new Rectangle(Width - _grip, Height - _grip, _grip, _grip);
            // Grip is checked after the caption, so on a very small form one press could set both
            // flags.
            if (_sizeable && e.Button == MouseButtons.Left && r.Contains(PointToClient(MousePosition)))
            {
                _point.X = e.X;
                _point.Y = e.Y;
                _size = this.Size;
                _sizing = true;
                Capture = true;
            }

            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (_moving || _sizing)
            {
                _moving = false;
                _sizing = false;
                Capture = false;
            }

            base.OnMouseUp(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Client coordinates move with the window, so adding the mouse delta keeps the grabbed
            // point under the cursor.
            if (_moving) Location = new Point(Left + e.X - _point.X, Top + e.Y - _point.Y);

            if (_sizing)
            {
                // Example: a press at (195,145) on a 200x150 form, then a move to (225,145), gives
                // 230x150 before clamping. A maximum of 0 means no upper limit.
                var s = new Size(_size.Width + e.X - _point.X, _size.Height + e.Y - _point.Y);
                if (s.Width < MinimumSize.Width) s.Width = MinimumSize.Width;
                if (s.Height < MinimumSize.Height) s.Height = MinimumSize.Height;
                if (s.Width > MaximumSize.Width && MaximumSize.Width > 0) s.Width = MaximumSize.Width;
                if (s.Height > MaximumSize.Height && MaximumSize.Height > 0) s.Height = MaximumSize.Height;
                this.Size = s;
            }

            base.OnMouseMove(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            // Same area as the close box drawn in DrawFocus. Setting DialogResult closes a form
            // shown with ShowDialog.
            if (e.X > Width - _caption && e.Y < _caption) DialogResult = DialogResult.Cancel;

            base.OnMouseClick(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            _focused = true;
            // Redraws only the frame lines on the window's graphics instead of invalidating, so
            // the hover color changes without a full repaint.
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
