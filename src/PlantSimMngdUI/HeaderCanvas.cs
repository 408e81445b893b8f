/*
 * Provides the shared base for a ruler-like header that follows one axis of a ScrollViewer. It
 * redraws when that axis scrolls or resizes, draws a one-unit border on its inner edge and passes
 * the visible range in logical units to a derived class through OnScrollRender. Derived classes
 * supply the scale through GetScale and can draw labelled cells with DrawTextCell. For tooltips, a
 * MouseHover from the base canvas asks the virtual GetToolTip for text at the logical mouse
 * position and opens or refreshes the tooltip, while MouseLag closes it once that text would
 * change.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Diagnostics;

namespace PlantSimMngdUI
{
/// <summary>
/// Header Canvas abstract class
/// </summary>
public abstract class HeaderCanvas : MouseHoverCanvas
{
    /// <summary>
    /// Called from OnRender with the logical range now visible along the header's axis and the
    /// scale that converts it.
    /// </summary>
    abstract protected void OnScrollRender(DrawingContext drawingContext, double beginning, double end, double scale);
    abstract protected void GetScale(ref double scaleX, ref double scaleY);


    private Orientation m_orientation;
    private ScrollViewer m_viewer;
    /// <summary>
    /// Kept so the same delegate can be removed from the previous viewer when SetScrollViewer is
    /// called again.
    /// </summary>
    private ScrollChangedEventHandler m_handler;

    private Typeface m_defaultFont;
    private Pen m_borderPen;

    private ToolTip m_toolTip;

    public HeaderCanvas(Orientation orientation)
    {
        m_orientation = orientation;
        this.Background = SystemColors.ControlBrush;

        FontStretch fontStretch = FontStretches.Normal;
        FontWeight fontWeight = FontWeights.Normal;
        FontStyle fontStyle = FontStyles.Normal;
        m_defaultFont = new Typeface(SystemFonts.MessageFontFamily, fontStyle, fontWeight, fontStretch);
        m_borderPen = new Pen(SystemColors.ControlDarkDarkBrush, 1.0);

        m_toolTip = new ToolTip();
        MouseLag += new MouseEventHandler(OnMouseLag);
        MouseHover += new MouseEventHandler(OnMouseHover);
        this.MouseLeave += new MouseEventHandler(OnMouseLeave);
    }

    public void SetScrollViewer(ScrollViewer viewer)
    {
        // Detaches from the previous viewer so only the current one triggers redraws. The handler
        // is attached unconditionally, so viewer must not be null.
        if (m_viewer != null && m_handler != null)
        {
            m_viewer.ScrollChanged -= m_handler;
        }
        
        m_viewer = viewer;

        if (m_handler == null)
        {
            m_handler = new System.Windows.Controls.ScrollChangedEventHandler(OnScrollChanged);
        }
        m_viewer.ScrollChanged += m_handler;
    }
    public ScrollViewer GetScrollViewer() { return m_viewer; }
    public Orientation GetOrientation() { return m_orientation; }

    protected override void OnRender(DrawingContext drawingContext)
    {
        base.OnRender(drawingContext);

        double headerBeginningPos, headerEndPos, scale;
        double scaleX = 0.0, scaleY = 0.0;
        double borderThickness;

        if (m_viewer != null)
        {
            try
            {
                borderThickness = m_borderPen.Thickness;
                double halfBorderThickness = borderThickness * 0.5;
                
                // Prepare pixel-perfect drawing function
                GuidelineSet guidelines = new GuidelineSet();
                guidelines.GuidelinesX.Add(this.Width + halfBorderThickness);
                guidelines.GuidelinesY.Add(this.Height + halfBorderThickness);
                drawingContext.PushGuidelineSet(guidelines);

                // Draw Border
                if (m_orientation == Orientation.Horizontal)
                {
                    // A horizontal header gets its border along the bottom edge and a vertical one
                    // along the right edge, each inset by the pen thickness.
                    double top = this.Height - borderThickness, left = this.Width;
                    Point point2 = new Point(left, top);
                    Point point1 = new Point(0.0, this.Height - borderThickness);
                    drawingContext.DrawLine(m_borderPen, point1, point2);
                }
                else
                {
                    double top = this.Height, left = this.Width - borderThickness;
                    Point point2 = new Point(left, top);
                    Point point1 = new Point(this.Width - borderThickness, 0.0);
                    drawingContext.DrawLine(m_borderPen, point1, point2);
                }

                // Pop pixel-perfect guidelines.
                drawingContext.Pop(); // PopGuidelineSet

                // Draw ruler area
                // (origin of ScrollViewer is top left.)
                GetScale(ref scaleX, ref scaleY);
                if (m_orientation == Orientation.Horizontal)
                {
                    // The header's length follows the viewport, and the visible range is the
                    // scroll offset and the viewport size divided by the scale. HorizontalOffset
                    // 200, ViewportWidth 400 and scaleX 2 give beginning 100 and end 300.
                    this.Width = m_viewer.ViewportWidth;
                    headerBeginningPos = m_viewer.HorizontalOffset / scaleX;
                    headerEndPos = headerBeginningPos + (m_viewer.ViewportWidth / scaleX);
                    scale = scaleX;
                }
                else
                {
                    this.Height = m_viewer.ViewportHeight;
                    headerBeginningPos = m_viewer.VerticalOffset / scaleY;
                    headerEndPos = headerBeginningPos + (m_viewer.ViewportHeight / scaleY);
                    scale = scaleY;
                }

                OnScrollRender(drawingContext, headerBeginningPos, headerEndPos, scale);
            }
            catch (Exception ex)
            {
                // Any exception from drawing, including from OnScrollRender, is only written to
                // debug output, so the header may be left partly drawn.
                Debug.WriteLine("HeaderCanvas::OnRender: " + ex.Message);
            }
        }
    }
    /// <summary>
    /// Returning null leaves the tooltip closed; derived classes override this to supply text for a
    /// logical position.
    /// </summary>
    protected virtual String GetToolTip(double x, double y, double scale)
    {
        return null;
    }
    protected String GetToolTip(Point pos)
    {
        if (m_viewer == null) return null;

        double x, y, scale;
        double scaleX = 0.0, scaleY = 0.0;

        GetScale(ref scaleX, ref scaleY);
        if (m_orientation == Orientation.Horizontal)
        {
            // Only the header's own axis is converted, as scroll offset plus mouse offset divided
            // by the scale, while the other coordinate stays in element units. HorizontalOffset
            // 200, pos.X 50 and scaleX 2 give x = 125.
            x = (m_viewer.HorizontalOffset + pos.X) / scaleX;
            y = pos.Y;
            scale = scaleX;
        }
        else
        {
            x = pos.X;
            y = (m_viewer.VerticalOffset + pos.Y) / scaleY;
            scale = scaleY;
        }

        return GetToolTip(x, y, scale);
    }

    protected FormattedText GetFormattedText(String text, double emSize)
    {
        return new FormattedText(
            text,
            System.Globalization.CultureInfo.CurrentCulture,
            this.FlowDirection,
            m_defaultFont,
            emSize,
            SystemColors.WindowTextBrush
            );
    }
    protected FormattedText GetFormattedText(String text)
    {
        return GetFormattedText(text, 11.0);
    }

    protected void DrawTextCell(DrawingContext drawingContext, FormattedText text, double left, double top, double width, double height, double scale, AlignmentX alignX, bool adjustX)
    {
        // prepare guidelines
        double borderThickness = m_borderPen.Thickness;
        double halfBorderThickness = borderThickness * 0.5;

        // convert logical coordinate to device coordinate
        double scaleX = 1.0;
        double scaleY = 1.0;
        if (m_orientation == Orientation.Horizontal)
        {
            // Only the coordinate along the header's axis is scaled; the cross axis is used as
            // given.
            scaleX = scale;
        }
        else
        {
            scaleY = scale;
        }

        // calculate text cell area
        double borderLeft = scaleX * left - borderThickness;
        double borderTop = scaleY * top - borderThickness;
        double borderWidth = scaleX * width;
        double borderHeight = scaleY * height;
        double borderRight = borderWidth + borderLeft;
        double borderBottom = borderHeight + borderTop;

        // calculate text position
        double textLeft;
        // Left and right alignment keep a 2-unit margin from the cell edge, and centring uses the
        // scaled cell width.
        if (alignX == AlignmentX.Left)
        {
            textLeft = borderLeft + 2.0;
        }
        else if (alignX == AlignmentX.Center)
        {
            textLeft = (borderWidth - text.Width) * 0.5 + borderLeft;
        }
        else
        {
            textLeft = borderRight - text.Width - 2.0;
        }

        // adjust x position
        if (adjustX && textLeft < 2.0 && (text.Width + 4.0) < borderRight)
        {
            textLeft = 2.0;
        }

        double textTop = (borderHeight - text.Height) * 0.5 + borderTop;
        double maxTextWidth = borderWidth - 4.0;
        // Text wider than the cell minus its margins is cut with an ellipsis. This changes the
        // FormattedText that was passed in, so a reused instance keeps the limit.
        if (text.Width > maxTextWidth)
        {
            text.MaxTextWidth = maxTextWidth;
            text.Trimming = TextTrimming.CharacterEllipsis;
        }

        // draw text
        Rect textArea = new Rect(borderLeft, borderTop, borderWidth, borderHeight);
        drawingContext.PushClip(new RectangleGeometry(textArea));
        Point textLocation = new Point(textLeft, textTop);
        drawingContext.DrawText(text, textLocation);
        drawingContext.Pop();

        // draw pixel make border
        GuidelineSet guidelines = new GuidelineSet();
        guidelines.GuidelinesX.Add(borderLeft + halfBorderThickness);
        guidelines.GuidelinesY.Add(borderTop + halfBorderThickness);
        guidelines.GuidelinesX.Add(borderRight + halfBorderThickness);
        guidelines.GuidelinesY.Add(borderBottom + halfBorderThickness);
        drawingContext.PushGuidelineSet(guidelines);

        // right
        Point right1 = new Point(borderRight, borderTop);
        Point right2 = new Point(borderRight, borderBottom);
        drawingContext.DrawLine(m_borderPen, right1, right2);
        // bottom
        Point bottom1 = new Point(borderLeft, borderBottom);
        Point bottom2 = new Point(borderRight, borderBottom);
        drawingContext.DrawLine(m_borderPen, bottom1, bottom2);

        drawingContext.Pop();
    }
    protected void DrawTextCell(DrawingContext drawingContext, FormattedText text, double left, double top, double width, double height, double scale)
    {
        DrawTextCell(drawingContext, text, left, top, width, height, scale, AlignmentX.Left, false);
    }

    private void OnScrollChanged(Object sender, ScrollChangedEventArgs e)
    {
        bool isLayout;
        if (m_orientation == Orientation.Horizontal)
        {
            // Only changes on this header's own axis redraw it, so a horizontal header ignores
            // vertical scrolling.
            isLayout = (e.HorizontalChange != 0.0 || e.ViewportWidthChange != 0.0 || e.ExtentWidthChange != 0.0);
        }
        else
        {
            isLayout = (e.VerticalChange != 0.0 || e.ViewportHeightChange != 0.0 || e.ExtentHeightChange != 0.0);
        }

        if (isLayout)
        {
            this.InvalidateVisual();
        }
    }

    private void OnMouseLag(Object sender, MouseEventArgs e)
    {
        // Runs while the mouse moves: an open tooltip whose text no longer matches the position
        // under the mouse is closed and waits for the next hover to reopen it.
        if (m_toolTip.IsOpen)
        {
            Point pos = e.GetPosition(this);
            String text = GetToolTip(pos);
            if (!Object.Equals(m_toolTip.Content, text))
            {
                m_toolTip.IsOpen = false;
            }
        }
    }

    private void OnMouseHover(Object sender, MouseEventArgs e)
    {
        Point pos = e.GetPosition(this);
        String text = GetToolTip(pos);
        if (String.IsNullOrEmpty(text))
        {
            m_toolTip.IsOpen = false;
        }
        else
        {
            // The tooltip is closed before its content changes and then opened again. Unchanged
            // text leaves an open tooltip alone.
            if (!m_toolTip.IsOpen || !Object.Equals(m_toolTip.Content, text))
            {
                m_toolTip.IsOpen = false;
                m_toolTip.Content = text;
                m_toolTip.IsOpen = true;
            }
        }
    }
    private void OnMouseLeave(Object sender, MouseEventArgs e)
    {
        // Closes any open tooltip when the pointer leaves the header.
        m_toolTip.IsOpen = false;
    }
}
}
