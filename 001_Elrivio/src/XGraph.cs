/*
 * Plots figures (polylines, straight lines and points) in world coordinates on a PictureBox, over
 * an automatically chosen grid, and lets the user pan and zoom with the mouse. The view is held in
 * _zero (the world point at the lower-left corner) and _zoom (the visible world width and height).
 * The four conversion methods map between world and pixel coordinates from these two values, and
 * every figure draws through them. OnPaint and GetImage both render through Draw. On screen, Draw
 * first refits the view to the figures unless a pan or zoom has set _nozoom. While the cursor is
 * over the control, it also shows axis names, a coordinate readout, a legend and point tooltips.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Elrivio
{
    [DesignerCategory("Code")]
    public class XGraph : PictureBox
    {
        /// <summary>
        /// Marker style for FigurePoint. Exported images always use SolidCircle, whatever shape is
        /// chosen.
        /// </summary>
        public enum PointShape
        {
            Circle,
            SolidCircle,
        }
        #region
        /// <summary>
        /// Custom grid step candidates, tried in ascending order. When null, Draw falls back to the
        /// decimal or time defaults.
        /// </summary>
        private double[] _gridX = null;
        private double[] _gridY = null;
        private string _nameX = "";
        private string _nameY = "";
        /// <summary>
        /// Figures are drawn in array order, so later entries paint over earlier ones. FigurePoint
        /// entries also drive the hover tooltip.
        /// </summary>
        private Figure[] _figure;
        /// <summary>
        /// Legend entries, drawn as a box in the lower-left corner. It appears only while hovering
        /// or when rendering an image.
        /// </summary>
        private Tip[] _tip;
        private string _infoText;
        #endregion
        #region
        /// <summary>
        /// Visible world width (X) and height (Y), not a multiplier. A larger value shows more of
        /// the plane.
        /// </summary>
        private PointF _zoom = new PointF(110, 110);
        /// <summary>
        /// Used by ZoomToContent when the figures have no extent on one of the axes.
        /// </summary>
        private PointF _zoomDefault = new PointF(110, 110);
        private bool _timeX = false;
        private bool _timeY = false;
        /// <summary>
        /// World coordinates of the bottom-left pixel. Y grows upward, so this corner is the
        /// minimum of both axes.
        /// </summary>
        private PointF _zero = new PointF(-30, -50);
        /// <summary>
        /// Decimal grid steps. Draw takes the first one whose on-screen spacing is wide enough, so
        /// the order must be ascending.
        /// </summary>
        private double[] _gridDefault = new double[] { 0.000001, 0.00001, 0.0001, 0.001, 0.01, 0.1, 1, 10, 100, 1000, 10000, 100000, 1000000 };
		/// <summary>
		/// Time steps in seconds: 1 s, 10 s, 1 min, 10 min, 1 h and 10 h.
		/// </summary>
		private double[] _gridTimeDefault = new double[] { 1, 10, 60, 600, 3600, 3600 * 10 }; // s... m... h
        /// <summary>
        /// Set while the mouse is inside the control, not when it has keyboard focus. It enables
        /// the name boxes, the readout, the legend and the black border.
        /// </summary>
        private bool _focus = false;
		/// <summary>
		/// Last mouse position seen. Used to compute drag and right-drag deltas.
		/// </summary>
		protected Point _mouse = new Point();
        /// <summary>
        /// True once the user has panned or zoomed. It stops OnPaint from refitting the view and
        /// makes the border dashed. ZoomToContent clears it.
        /// </summary>
        private bool _nozoom = false;
        private ToolTip _infoTooltip = new ToolTip();
        #endregion
        #region
        [DefaultValue(typeof(Color), "White")]
        public new Color BackColor { get { return base.BackColor; } set { base.BackColor = value; } }
        [Browsable(false)]
        public Figure[] Figures { get { return _figure; } set { _figure = value; } }
        [Browsable(false)]
        public Tip[] Tips { get { return _tip; } set { _tip = value; } }
        [Browsable(false)]
        public double[] GridX { get { return _gridX; } set { _gridX = value; } }
        [Browsable(false)]
        public double[] GridY { get { return _gridY; } set { _gridY = value; } }
        [Browsable(false)]
        [DefaultValue("")]
        public string NameX { get { return _nameX; } set { _nameX = value; } }
        [Browsable(false)]
        [DefaultValue("")]
        public string NameY { get { return _nameY; } set { _nameY = value; } }
        [Browsable(false)]
        public PointF Zoom { get { return _zoom; } set { _zoom = value; } }
        [Browsable(false)]
        public PointF DefaultZoom { get { return _zoomDefault; } set { _zoomDefault = value; } }
        [Browsable(false)]
        [DefaultValue(false)]
        public bool TimeX { get { return _timeX; } set { _timeX = value; } }
        [Browsable(false)]
        [DefaultValue(false)]
        public bool TimeY { get { return _timeY; } set { _timeY = value; } }
        [Browsable(false)]
        public RectangleF VisibleRectangle { get { return new RectangleF(_zero.X, _zero.Y, _zoom.X, _zoom.Y); } }
        #endregion
        public XGraph()
        {
            // UserPaint with double buffering lets OnPaint take over all drawing without flicker.
            // ResizeRedraw repaints on resize, so the grid is recomputed for the new size.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = Color.White;
            _infoTooltip.UseAnimation = false;
            _infoTooltip.UseFading = false;
        }
        /// <summary>
        /// Renders the current view into a new Bitmap of the given size, which the caller must
        /// dispose. The scale is never 0 here, so Draw skips the auto-fit, draws only exported
        /// figures, and scales pens, fonts and spacing. The name boxes and legend are always shown;
        /// the cursor readout is not.
        /// </summary>
        public Image GetImage(int width, int height, float scale = 1)
        {
            Bitmap image = new Bitmap(width, height);
            using (Graphics graph = Graphics.FromImage(image))
            {
                using (SolidBrush brush = new SolidBrush(BackColor)) graph.FillRectangle(brush, 0, 0, width, height);
                Draw(graph, image.Size, scale);
                using (Pen pen = new Pen(Color.Gray, scale))
                    graph.DrawRectangle(pen, 0, 0, width - 1, height - 1);
            }
            return image;
        }
        #region
        /// <summary>
        /// World X for a pixel column. With width 400, _zoom.X 110 and _zero.X -30, pixel 200 maps
        /// to -30 + 200*110/400 = 25.
        /// </summary>
        protected double Mouse2PosX(int x, int width)
        {
            return _zero.X + x * _zoom.X / width;
        }
        /// <summary>
        /// Flips the pixel axis so that row height maps to _zero.Y and row 0 to _zero.Y + _zoom.Y.
        /// With height 200, _zoom.Y 110 and _zero.Y -50, row 0 gives 60.
        /// </summary>
        protected double Mouse2PosY(int y, int height)
        {
            return _zero.Y + (height - y) * _zoom.Y / height;
        }
        /// <summary>
        /// Inverse of Mouse2PosX. The int cast truncates toward zero, so world points left of the
        /// view can land on negative pixels.
        /// </summary>
        protected int Pos2MouseX(double x, int width)
        {
            return (int)((x - _zero.X) * width / _zoom.X);
        }
        /// <summary>
        /// Inverse of Mouse2PosY, with the same flip.
        /// </summary>
        protected int Pos2MouseY(double y, int height)
        {
            return height - (int)((y - _zero.Y) * height / _zoom.Y);
        }
        #endregion
        /// <summary>
        /// Draws the whole client area with scale 0, which marks an on-screen paint. The border is
        /// black while hovered and dashed once the view has been set by hand.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(BackColor)) e.Graphics.FillRectangle(brush, ClientRectangle);
            Draw(e.Graphics, ClientSize);
            using (Pen pen = new Pen(_focus ? Color.Black : Color.Gray))
            {
                if (_nozoom) pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                e.Graphics.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            }
        }
        /// <summary>
        /// Draws, in order: grid, axes, figures, tick labels, name boxes and cursor readout, then
        /// the legend, so each layer sits on top of the one before. A scale of 0 means screen mode.
        /// Any exception thrown while drawing is replaced by a red cross over the area. The tick
        /// label fonts use Parent.Font, so an unparented control renders only the cross.
        /// </summary>
        private void Draw(Graphics graph, Size client, float scale = 0)
        {
            try
            {
                // Refits the view to the content on every screen paint until the user pans or
                // zooms.
                if (scale == 0 && !_nozoom) ZoomToContent(false);
                double deltaX = 0;
                double beginX = 0;
                double deltaY = 0;
                double beginY = 0;
                using (Pen dotPen = new Pen(Brushes.AliceBlue, 1))
                {
                    {
                        // Chooses the X step as the first candidate spaced more than 40 pixels
                        // apart (times scale). With width 400, _zoom.X 110 and _zero.X -30, step
                        // 10 gives 145-109 = 36 pixels, which is too narrow. Step 100 gives
                        // 472-109 = 363, so deltaX becomes 100. If no candidate fits, deltaX stays
                        // 0 and no X grid or labels are drawn.
                        double[] grid = _gridX ?? (_timeX ? _gridTimeDefault : _gridDefault);
                        for (int i = 0; i < grid.Length; i++)
                            if (Pos2MouseX(grid[i], client.Width) - Pos2MouseX(0, client.Width) > (scale == 0 ? 40f : 40f * scale))
                            {
                                deltaX = grid[i];
                                // Rounds the left-edge world value toward zero to a multiple of
                                // the step. For example, -30 with step 100 gives 0, so the first
                                // line sits at 0.
                                beginX = (int)(Mouse2PosX(0, client.Width) / grid[i]) * grid[i];
                                break;
                            }
                    }
                    if (deltaX != 0)
                    {
                        // Walks right one step at a time until the pixel position passes the right
                        // edge.
                        for (double i = beginX; ; i += deltaX)
                        {
                            int x = Pos2MouseX(i, client.Width);
                            if (x > client.Width) break;
                            graph.DrawLine(dotPen, x, 0, x, client.Height);
                        }
                    }
                    {
                        // Same choice for Y, with a 20-pixel minimum spacing.
                        double[] grid = _gridY ?? (_timeY ? _gridTimeDefault : _gridDefault);
                        for (int i = 0; i < grid.Length; i++)
                            if (Pos2MouseY(0, client.Height) - Pos2MouseY(grid[i], client.Height) > (scale == 0 ? 20f : 20f * scale))
                            {
                                deltaY = grid[i];
                                // Starts from the world value at the top row (pixel 0), rounded
                                // toward zero to a multiple of the step.
                                beginY = (int)(Mouse2PosY(0, client.Height) / grid[i]) * grid[i];
                                break;
                            }
                    }
                    if (deltaY != 0)
                    {
                        // Walks downward in world units, which is downward on screen, until the
                        // row passes the bottom edge.
                        for (double i = beginY; ; i -= deltaY)
                        {
                            int y = Pos2MouseY(i, client.Height);
                            if (y > client.Height) break;
                            graph.DrawLine(dotPen, 0, y, client.Width, y);
                        }
                    }
                }
                using (Pen axisPen = new Pen(Brushes.Black, 2))
                {
                    // The axes are drawn at world 0 on each axis. They may fall outside the client
                    // area when 0 is not in view.
                    graph.DrawLine(axisPen, Pos2MouseX(0, client.Width), 0, Pos2MouseX(0, client.Width), client.Height);
                    graph.DrawLine(axisPen, 0, Pos2MouseY(0, client.Height), client.Width, Pos2MouseY(0, client.Height));
                }
                if (_figure != null)
                    for (int i = 0; i < _figure.Length; i++)
                        _figure[i].Draw(this, graph, client, scale);
                // Tick labels reuse the beginX, beginY and step values from the grid pass, so each
                // label sits on its grid line. X labels go along the bottom edge, Y labels along
                // the left edge.
                using (Font font = new Font(Parent.Font.FontFamily, scale == 0 ? Parent.Font.Size : Parent.Font.Size * scale))
                {
                    if (deltaX != 0)
                    {
                        for (double i = beginX; ; i += deltaX)
                        {
                            int x = Pos2MouseX(i, client.Width);
                            if (x > client.Width) break;
                            string str = i.ToString("0.######");
                            // In time mode the value is read as seconds and shown as h:mm:ss. For
                            // example, 3725 gives 01:02:05.
                            if (_timeX) str = string.Format("{0}{1:00}:{2:00}:{3:00}", i < 0 ? "-" : "", (int)Math.Abs(i / 3600), (int)Math.Abs((i % 3600) / 60), (int)Math.Abs(i % 60));
                            graph.DrawString(str, font, Brushes.Black, x, client.Height - font.Height);
                        }
                    }
                    if (deltaY != 0)
                    {
                        for (double i = beginY; ; i -= deltaY)
                        {
                            int y = Pos2MouseY(i, client.Height);
                            if (y > client.Height) break;
                            string str = i.ToString("0.######");
                            if (_timeY) str = string.Format("{0}{1:00}:{2:00}:{3:00}", i < 0 ? "-" : "", (int)Math.Abs(i / 3600), (int)Math.Abs((i % 3600) / 60), (int)Math.Abs(i % 60));
                            graph.DrawString(str, font, Brushes.Black, 0, y);
                        }
                    }
                }
                // Bold font for the axis name boxes, which go at the bottom-right for X and the
                // top-left for Y, and for the cursor readout at the top-right.
                using (Font font = new Font(Parent.Font.FontFamily, scale == 0 ? Parent.Font.Size : Parent.Font.Size * scale, FontStyle.Bold))
                {
                    if (_focus || scale != 0)
                    {
                        SizeF size = graph.MeasureString(_nameX, font);
                        Rectangle rect = new Rectangle(client.Width - (int)size.Width - 3, client.Height - (int)size.Height - 1, (int)size.Width + 2, (int)size.Height);
                        graph.FillRectangle(Brushes.White, rect);
                        graph.DrawRectangle(Pens.Black, rect);
                        graph.DrawString(_nameX, font, Brushes.Black, rect.X, rect.Y);
                        size = graph.MeasureString(_nameY, font);
                        rect = new Rectangle(0, 0, (int)size.Width + 2, (int)size.Height);
                        graph.FillRectangle(Brushes.White, rect);
                        graph.DrawRectangle(Pens.Black, rect);
                        graph.DrawString(_nameY, font, Brushes.Black, rect.X, rect.Y);
                    }
                    if (_focus && scale == 0)
                    {
                        // Converts the current cursor position into world coordinates for the
                        // readout.
                        double x = Mouse2PosX(PointToClient(MousePosition).X, client.Width);
                        double y = Mouse2PosY(PointToClient(MousePosition).Y, client.Height);
                        // Adds decimals as the visible span shrinks. For example, a _zoom.X of 0.5
                        // passes the <10 and <1 tests, giving the format 0.00. A _zoom.X of 0.05
                        // also passes <0.1, giving 0.000.
                        string str = x.ToString("0." + (_zoom.X < 10 ? "0" : "") + (_zoom.X < 1 ? "0" : "") + (_zoom.X < 0.1 ? "0" : "") + (_zoom.X < 0.01 ? "0" : "") + (_zoom.X < 0.001 ? "0" : ""));
                        if (_timeX) str = string.Format("{0}{1:00}:{2:00}:{3:00}", x < 0 ? "-" : "", (int)Math.Abs(x / 3600), (int)Math.Abs((x % 3600) / 60), (int)Math.Abs(x % 60));
                        str += " x ";
                        if (_timeY) str += string.Format("{0}{1:00}:{2:00}:{3:00}", y < 0 ? "-" : "", (int)Math.Abs(y / 3600), (int)Math.Abs((y % 3600) / 60), (int)Math.Abs(y % 60));
                        else str += y.ToString("0." + (_zoom.Y < 3 ? "0" : "") + (_zoom.Y < 0.3 ? "0" : "") + (_zoom.Y < 0.03 ? "0" : "") + (_zoom.Y < 0.003 ? "0" : "") + (_zoom.Y < 0.0003 ? "0" : ""));
                        SizeF size = graph.MeasureString(str, font);
                        Rectangle rect = new Rectangle(client.Width - (int)size.Width - 3, 0, (int)size.Width + 2, (int)size.Height);
                        graph.FillRectangle(Brushes.White, rect);
                        graph.DrawRectangle(Pens.Black, rect);
                        graph.DrawString(str, font, Brushes.Black, rect.X, rect.Y);
                    }
                }
                if (_tip != null && (_focus || scale != 0))
                {
                    using (Font font = new Font(Parent.Font.FontFamily, scale == 0 ? Parent.Font.Size : Parent.Font.Size * scale))
                    {
                        // Width in pixels of the colour swatch column at the left of the legend.
                        float ky = (scale == 0 ? 10 : 10 * scale);
                        SizeF size = SizeF.Empty;
                        // First pass: the legend box is as wide as the widest text plus the swatch
                        // column, and as tall as all the lines stacked.
                        for (int i = 0; i < _tip.Length; i++)
                        {
                            SizeF textSize = graph.MeasureString(_tip[i].Text, font);
                            if (size.Width < textSize.Width) size.Width = textSize.Width;
                            size.Height += textSize.Height;
                        }
                        Rectangle rect = new Rectangle(0, client.Height - (int)size.Height - 1, (int)(size.Width + 2 + ky), (int)size.Height);
                        graph.FillRectangle(Brushes.White, rect);
                        graph.DrawRectangle(Pens.Black, rect);
                        // Second pass: each line gets a 3-pixel bar in its tip colour at
                        // mid-height, followed by its text.
                        for (int i = 0, y = 0; i < _tip.Length; i++)
                        {
                            SizeF textSize = graph.MeasureString(_tip[i].Text, font);
                            graph.DrawString(_tip[i].Text, font, Brushes.Black, rect.X + (int)ky, rect.Y + y);
                            using (Pen pen = new Pen(_tip[i].Color, 3)) graph.DrawLine(pen, rect.X + 2, rect.Y + y + (int)textSize.Height / 2, rect.X + (int)ky, rect.Y + y + (int)textSize.Height / 2);
                            y += (int)textSize.Height;
                        }
                    }
                }
            } catch
            {
                graph.DrawLine(Pens.Red, 0, 0, client.Width, client.Height);
                graph.DrawLine(Pens.Red, client.Width, 0, 0, client.Height);
            }
        }
        #region
        /// <summary>
        /// Left-drag pans, right-drag zooms, and plain movement updates the point tooltip. _mouse
        /// is stored at the end so the next event measures its delta from this one.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                _nozoom = true;
                // Shifts the view by the world distance the cursor moved, so the content stays
                // under the cursor. Dragging right lowers _zero.X.
                _zero.X += (float)(Mouse2PosX(_mouse.X, ClientSize.Width) - Mouse2PosX(e.X, ClientSize.Width));
                _zero.Y += (float)(Mouse2PosY(_mouse.Y, ClientSize.Height) - Mouse2PosY(e.Y, ClientSize.Height));
                Invalidate();
            }
            else
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    // Right-drag leftward widens the X span (zoom out), and rightward narrows it.
                    // Dragging down widens the Y span. Each event applies at most one 1.3 step per
                    // axis, whatever the distance moved.
                    if (_mouse.X > e.X) ZoomAtPoint(e.X, e.Y, ZoomAtStyle.Xinc);
                    if (_mouse.X < e.X) ZoomAtPoint(e.X, e.Y, ZoomAtStyle.Xdec);
                    if (_mouse.Y < e.Y) ZoomAtPoint(e.X, e.Y, ZoomAtStyle.Yinc);
                    if (_mouse.Y > e.Y) ZoomAtPoint(e.X, e.Y, ZoomAtStyle.Ydec);
                }
                else // Information
                {
                    string info = "";
                    if (_figure != null)
                    {
                        // The first FigurePoint in array order whose hit square contains the
                        // cursor supplies the text. Points without Info yield null, which hides
                        // the tooltip.
                        foreach (Figure figure in _figure)
                            if (figure is FigurePoint && (figure as FigurePoint).InfoShow(this, e.Location))
                            {
                                info = (figure as FigurePoint).Info;
                                break;
                            }
                    }
                    // The tooltip is refreshed only when the text changes, so it is not re-shown
                    // on every pixel of movement.
                    if (_infoText != info)
                    {
                        _infoText = info;
                        if (string.IsNullOrEmpty(_infoText))
                            _infoTooltip.Hide(this);
                        else
                            Common.ShowTooltip(this, info, _infoTooltip);
                    }
                }
                // Repaints so the coordinate readout and the hover ring around points follow the
                // cursor.
                Invalidate();
            }
            _mouse.X = e.X;
            _mouse.Y = e.Y;
            base.OnMouseMove(e);
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Taking focus lets the control receive mouse wheel events.
            Focus();
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // Capture keeps move events coming to this control during a left-drag that leaves
                // its bounds.
                Capture = true;
                _mouse.X = e.X;
                _mouse.Y = e.Y;
            }
            if (e.Button == System.Windows.Forms.MouseButtons.Right) Capture = false;
            base.OnMouseDown(e);
        }
        /// <summary>
        /// Refits the view on a middle click, or on a click of one button while the other is still
        /// held. MouseButtons is the current button state, not the button in the event.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Middle || (e.Button == System.Windows.Forms.MouseButtons.Left && MouseButtons == System.Windows.Forms.MouseButtons.Right) ||
                (e.Button == System.Windows.Forms.MouseButtons.Right && MouseButtons == System.Windows.Forms.MouseButtons.Left)) ZoomToContent(true);
            base.OnMouseClick(e);
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            Capture = false;
            base.OnMouseUp(e);
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            _focus = true;
            Invalidate();
            base.OnMouseEnter(e);
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            // Clearing the stored text makes the tooltip appear again when the cursor re-enters
            // over the same point.
            _infoText = "";
            _infoTooltip.Hide(this);
            _focus = false;
            Invalidate();
            base.OnMouseLeave(e);
        }
        /// <summary>
        /// The wheel zooms the Y axis, or the X axis with Shift held. Wheeling forward narrows the
        /// span (zooms in) around the cursor.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if ((ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                if (e.Delta > 0) ZoomAtPoint(e.X, e.Y, ZoomAtStyle.Xdec);
                else ZoomAtPoint(e.X, e.Y, ZoomAtStyle.Xinc);
            }
            else
            {
                if (e.Delta > 0) ZoomAtPoint(e.X, e.Y, ZoomAtStyle.Ydec);
                else ZoomAtPoint(e.X, e.Y, ZoomAtStyle.Yinc);
            }
            base.OnMouseWheel(e);
        }
        #endregion
        private enum ZoomAtStyle { Xinc, Xdec, Yinc, Ydec }
        /// <summary>
        /// Scales one axis span by 1.3 while keeping the world point under (x, y) fixed. It records
        /// the world coordinates before scaling, then moves _zero by however much that point
        /// shifted. It also sets _nozoom, so OnPaint stops refitting.
        /// </summary>
        private void ZoomAtPoint(int x, int y, ZoomAtStyle style)
        {
            _nozoom = true;
            double x1 = Mouse2PosX(x, ClientSize.Width);
            double y1 = Mouse2PosY(y, ClientSize.Height);
            switch (style)
            {
                case ZoomAtStyle.Xdec:
                    _zoom.X /= 1.3f;
                    break;
                case ZoomAtStyle.Xinc:
                    _zoom.X *= 1.3f;
                    break;
                case ZoomAtStyle.Ydec:
                    _zoom.Y /= 1.3f;
                    break;
                case ZoomAtStyle.Yinc:
                    _zoom.Y *= 1.3f;
                    break;
            }
            _zero.X -= (float)(Mouse2PosX(x, ClientSize.Width) - x1);
            _zero.Y -= (float)(Mouse2PosY(y, ClientSize.Height) - y1);
            Invalidate();
        }
        /// <summary>
        /// Fits the view to the union of all figure bounds plus a 5% margin on each side, and
        /// clears _nozoom. The minimum and maximum start at 0, so the origin is always inside the
        /// range. For example, figures spanning x 10..110 give a range of 0..110, a _zoom.X of 121
        /// and a _zero.X of -5.5.
        /// </summary>
        private void ZoomToContent(bool invalidate)
        {
            float xMin = 0, xMax = 0, yMin = 0, yMax = 0;
            _nozoom = false;
            if (_figure != null)
                for (int j = 0; j < _figure.Length; j++)
                {
                    RectangleF rect = _figure[j].Bounds;
                    if (xMin > rect.X) xMin = rect.X;
                    if (xMax < rect.Right) xMax = rect.Right;
                    if (yMin > rect.Y) yMin = rect.Y;
                    if (yMax < rect.Bottom) yMax = rect.Bottom;
                }
            // A range of zero on either axis, for example no figures or only points on one
            // horizontal line, falls back to the default span with the origin 5% in from the
            // corner.
            if (xMax - xMin > 0 && yMax - yMin > 0)
            {
                _zoom.X = (xMax - xMin) * 1.1f;
                _zoom.Y = (yMax - yMin) * 1.1f;
                _zero.X = xMin - (xMax - xMin) * 0.05f;
                _zero.Y = yMin - (yMax - yMin) * 0.05f;
            }
            else
            {
                _zoom = _zoomDefault;
                _zero.X = -_zoomDefault.X * 0.05f;
                _zero.Y = -_zoomDefault.Y * 0.05f;
            }
            if (invalidate) Invalidate();
        }
        /// <summary>
        /// The tooltip is disposed on every call, whatever the value of disposing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _infoTooltip.Dispose();
            base.Dispose(disposing);
        }
        #region
        /// <summary>
        /// Base for anything the graph can plot. Bounds feeds ZoomToContent. Draw receives the
        /// owner so it can use the owner's coordinate conversions, and a scale that is 0 on screen
        /// or the image scale.
        /// </summary>
        public abstract class Figure
        {
            public abstract RectangleF Bounds { get; }
            /// <summary>
            /// Raw points of the figure. Only FigurePlot returns data; the other figures return
            /// null.
            /// </summary>
            public abstract PointF[] Save { get; }
            public abstract void Draw(XGraph owner, Graphics graphics, Size client, float scale);
        }
        public class FigurePlot : Figure
        {
            public PointF[] Points { get; private set; }
            public Color Color { get; private set; }
            public int Width { get; private set; }
            public bool Export { get; private set; }
            /// <summary>
            /// Smallest world rectangle containing all points, or an empty rectangle when Points is
            /// null.
            /// </summary>
            public override RectangleF Bounds
            {
                get
                {
                    if (Points != null)
                    {
                        float xMin = float.MaxValue;
                        float xMax = float.MinValue;
                        float yMin = float.MaxValue;
                        float yMax = float.MinValue;
                        foreach (PointF p in Points)
                        {
                            if (xMin > p.X) xMin = p.X;
                            if (xMax < p.X) xMax = p.X;
                            if (yMin > p.Y) yMin = p.Y;
                            if (yMax < p.Y) yMax = p.Y;
                        }
                        return new RectangleF(xMin, yMin, xMax - xMin, yMax - yMin);
                    }
                    else return RectangleF.Empty;
                }
            }
            public override PointF[] Save { get { return Points; } }
            public FigurePlot(PointF[] points, Color color, int width = 1, bool export = true)
            {
                Points = points;
                Color = color;
                Width = width;
                Export = export;
            }
            /// <summary>
            /// Builds points from evenly spaced samples: sample i goes at x0 + i*dx. For example, y
            /// {5, 7} with dx 0.5 and x0 2 gives (2,5) and (2.5,7). A null list gives no points.
            /// </summary>
            public FigurePlot(List<double> y, Color color, double dx = 1, double x0 = 0, int width = 1, bool export = true)
            {
                List<PointF> points = new List<PointF>();
                if (y != null)
                {
                    float x = (float)x0;
                    foreach (double yi in y)
                    {
                        points.Add(new PointF(x, (float)yi));
                        x += (float)dx;
                    }
                }
                Points = points.ToArray();
                Color = color;
                Width = width;
                Export = export;
            }
            /// <summary>
            /// Figures created with export false are skipped in images. Consecutive points are
            /// joined by line segments, so a single point draws nothing.
            /// </summary>
            public override void Draw(XGraph owner, Graphics graphics, Size client, float scale)
            {
                if (scale != 0 && !Export) return;
                if (Points != null)
                {
                    using (Pen pen = new Pen(Color, scale == 0 ? Width : Width * scale))
                    {
                        for (int k = 1; k < Points.Length; k++)
                            graphics.DrawLine(pen, owner.Pos2MouseX(Points[k - 1].X, client.Width), owner.Pos2MouseY(Points[k - 1].Y, client.Height), owner.Pos2MouseX(Points[k].X, client.Width), owner.Pos2MouseY(Points[k].Y, client.Height));
                    }
                }
            }
        }
        /// <summary>
        /// The infinite line y = K*x + B. Its empty Bounds adds only the origin to the fit, which
        /// is included anyway.
        /// </summary>
        public class FigureLine : Figure
        {
            public double K { get; private set; }
            public double B { get; private set; }
            public Color Color { get; private set; }
            public int Width { get; private set; }
            public bool Export { get; private set; }
            public override RectangleF Bounds { get { return RectangleF.Empty; } }
            public override PointF[] Save { get { return null; } }
            public FigureLine(double k, double b, Color color, int width = 1, bool export = true)
            {
                K = k;
                B = b;
                Color = color;
                Width = width;
                Export = export;
            }
            public override void Draw(XGraph owner, Graphics graphics, Size client, float scale)
            {
                if (scale != 0 && !Export) return;
                PointF zero = owner._zero;
                PointF zoom = owner._zoom;
                using (Pen pen = new Pen(Color, scale == 0 ? Width : Width * scale))
                {
                    // Evaluates the line at the left and right edges of the visible X range, so it
                    // always spans the full width.
                    int x1 = owner.Pos2MouseX(zero.X, client.Width);
                    int y1 = owner.Pos2MouseY(zero.X * K + B, client.Height);
                    int x2 = owner.Pos2MouseX(zero.X + zoom.X, client.Width);
                    int y2 = owner.Pos2MouseY((zero.X + zoom.X) * K + B, client.Height);
                    // With an infinite slope the line is drawn vertically at x = -sign(K)*B across
                    // the visible Y range. For example, K = +infinity and B = 2 places it at x =
                    // -2.
                    if (double.IsInfinity(K))
                    {
                        x1 = x2 = owner.Pos2MouseX(Math.Sign(K) * -1 * B, client.Width);
                        y1 = owner.Pos2MouseY(zero.Y, client.Height);
                        y2 = owner.Pos2MouseY(zero.Y + zoom.Y, client.Height);
                    }
                    graphics.DrawLine(pen, x1, y1, x2, y2);
                }
            }
        }
        /// <summary>
        /// A marker at (X, Y) with an optional Info text for the hover tooltip. Its Bounds is a
        /// zero-size rectangle at the point.
        /// </summary>
        public class FigurePoint : Figure
        {
            public double X { get; private set; }
            public double Y { get; private set; }
            public Color Color { get; private set; }
            public PointShape Shape { get; private set; }
            public int Radius { get; private set; }
            public int Width { get; private set; }
            public bool Export { get; private set; }
            public string Info { get; private set; }
            public override RectangleF Bounds { get { return new RectangleF((float)X, (float)Y, 0, 0); } }
            public override PointF[] Save { get { return null; } }
            public FigurePoint(double x, double y, Color color, PointShape shape = PointShape.SolidCircle, int radius = 2, int width = 1, bool export = true, string info = null)
            {
                X = x;
                Y = y;
                Color = color;
                Shape = shape;
                Radius = radius;
                Width = width;
                Export = export;
                Info = info;
            }
            public override void Draw(XGraph owner, Graphics graphics, Size client, float scale)
            {
                if (scale != 0 && !Export) return;
                int x = owner.Pos2MouseX(X, client.Width);
                int y = owner.Pos2MouseY(Y, client.Height);
                // The radius is scaled for images. In images the marker is always solid, whatever
                // the chosen shape.
                int r = scale == 0 ? Radius : (int)(Radius * scale);
                switch (scale == 0 ? Shape : PointShape.SolidCircle)
                {
                    case PointShape.Circle:
                        using (Pen shapePen = new Pen(Color, Width))
                            graphics.DrawEllipse(shapePen, x - r, y - r, r * 2, r * 2);
                        break;
                    case PointShape.SolidCircle:
                        using (Brush brush = new SolidBrush(Color))
                            graphics.FillEllipse(brush, x - r, y - r, r * 2, r * 2);
                        break;
                }
                // A black ring 2 pixels outside the marker shows that the cursor is over it. The
                // check uses the cursor's live position.
                if (InfoShow(owner, owner.PointToClient(MousePosition))) 
                    graphics.DrawEllipse(Pens.Black, x - r - 2, y - r - 2, r * 2 + 4, r * 2 + 4);
            }
            /// <summary>
            /// True when the mouse pixel is inside the square of side 2*Radius centred on the
            /// marker's on-screen position. It uses the unscaled Radius and the control's client
            /// size.
            /// </summary>
            public bool InfoShow(XGraph owner, Point mouse)
            {
                Rectangle rect = new Rectangle(owner.Pos2MouseX(X, owner.ClientSize.Width) - Radius, owner.Pos2MouseY(Y, owner.ClientSize.Height) - Radius, Radius * 2, Radius * 2);
                return rect.Contains(mouse);
            }
        }
        /// <summary>
        /// One legend line: the text and the colour of its swatch bar.
        /// </summary>
        public struct Tip
        {
            public string Text;
            public Color Color;
            public Tip(string text, Color color)
            {
                Text = text;
                Color = color;
            }
        }
        #endregion
    }
}
