/*
 * Draws one box of a Gantt chart as a WPF element placed on a Canvas. It draws a filled rectangle
 * with pixel-snapped top and bottom border lines, adds vertical sides only when the owning
 * GanttControl is in Full render mode, and adds an optional label whose colour is chosen for
 * contrast with the fill. Line widths are in device pixels and are turned into logical units
 * through the scale the GanttControl reports. HitTest uses the same scale against the cached Left,
 * Top, Width and Height.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace PlantSimMngdUI
{
/// <summary>
/// GanttBox class
/// </summary>
public class GanttBox : FrameworkElement
{
// private members
private GanttControl m_gantt;
/// <summary>
/// Only the constructor and the setter set this to true, and every OnRender clears it, so callers
/// can read it to tell whether the box has been drawn since it was last flagged.
/// </summary>
private Boolean m_requiresRendering;
private double m_left;
private double m_top;
private Brush m_fill;
private Brush m_stroke;
private double m_strokeThickness;
private GanttEventType m_eventType;
private int m_dataIndex;

/// <summary>
/// GanttBox constructor
/// </summary>
public GanttBox(GanttControl gantt)
{
    m_gantt = gantt;
    m_requiresRendering = true;
    m_left = 0.0;
    m_top = 0.0;
    m_fill = null;
    m_stroke = SystemColors.WindowFrameBrush;
    m_strokeThickness = 1.0;
    m_eventType = GanttEventType.Stoppage;
    m_dataIndex = -1;
}

// properties
/// <summary>
/// RequiresRendering property
/// </summary>
public Boolean RequiresRendering
{
    get { return m_requiresRendering; }
    set { m_requiresRendering = value; }
}
/// <summary>
/// Left property
/// </summary>
public double Left
{
    get { return m_left; }
    set
    {
        // Setting the attached Canvas.Left moves the element inside a parent Canvas, while m_left
        // keeps a copy that GetRect and HitTest read.
        Canvas.SetLeft(this, value);
        m_left = value;
    }
}
/// <summary>
/// Top property
/// </summary>
public double Top
{
    get { return m_top; }
    set
    {
        Canvas.SetTop(this, value);
        m_top = value;
    }
}
/// <summary>
/// Fill property
/// </summary>
public Brush Fill
{
    get { return m_fill; }
    set { m_fill = value; }
}
/// <summary>
/// Stroke property
/// </summary>
public Brush Stroke
{
    get { return m_stroke; }
    set { m_stroke = value; }
}
/// <summary>
/// StrokeThickness property
/// </summary>
public double StrokeThickness
{
    get { return m_strokeThickness; }
    set { m_strokeThickness = value; }
}
/// <summary>
/// EventType property
/// </summary>
public GanttEventType EventType
{
    get { return m_eventType; }
    set { m_eventType = value; }
}
/// <summary>
/// DataIndex property
/// </summary>
public int DataIndex
{
    get { return m_dataIndex; }
    set { m_dataIndex = value; }
}

/// <summary>
/// GetRect method
/// </summary>
public Rect GetRect()
{
    return new Rect(m_left, m_top, Width, Height);
}
/// <summary>
/// HitTest method
/// </summary>
public Boolean HitTest(Point point)
{
    double scaleX = 0.0, scaleY = 0.0;
    m_gantt.GetScale(ref scaleX, ref scaleY);

    // The point is made relative to the box and shifted by one device pixel (1/scale), and y is
    // also moved up by one logical unit. At scale 1 this gives x = local_x + 1 and y = local_y, so
    // local_x from -1 up to Width - 1 counts as inside.
    double local_x = point.X - m_left;
    double x = (1 / scaleX) + local_x;
    double local_y = point.Y - m_top;
    double y = (1 / scaleY) + local_y - 1.0;

    return (0.0 <= x && x < this.Width && 0.0 <= y && y < this.Height);
}

/// <summary>
/// OnRender method
/// </summary>
protected override void OnRender(DrawingContext drawingContext)
{
    double scaleX = 0.0, scaleY = 0.0;

    base.OnRender(drawingContext);

    m_requiresRendering = false;

    GanttControl.RenderMode renderMode = m_gantt.GetRenderMode();

    m_gantt.GetScale(ref scaleX, ref scaleY);

    // size of one device pixel in logical units
    double pixelX = 1.0 / scaleX;
    double pixelY = 1.0 / scaleY;

    double boxOriginX = 0.0; // logical
    double borderThickness = m_strokeThickness;
    bool hasInnerLine;
    double innerThickness;
    // Strokes of 2 or more are split into an outer band in the stroke brush and a 1-pixel inner
    // line in the window brush, while thinner strokes draw only the outer band. StrokeThickness 3
    // gives outer 2 and inner 1; StrokeThickness 1 gives outer 1 and inner 0.
    if (borderThickness >= 2.0)
    {
        hasInnerLine = true;
        innerThickness = 1.0;
    }
    else
    {
        hasInnerLine = false;
        innerThickness = 0.0;
    }
    double outerThickness = borderThickness - innerThickness;

    double thicknessX = outerThickness * pixelX;
    double thicknessY = outerThickness * pixelY;
    // With outer 2 and scale 2 (one pixel is 0.5), boxTop = -0.5, thicknessY = 1.0, halfLines = 1,
    // lineY = 0 and innerY = 0.5. With outer 1, boxTop and lineY are both 0.
    double boxTop = (1.0 - outerThickness) * pixelY;

    double halfLines = Math.Floor(outerThickness * 0.5);
    double lineX = halfLines * pixelX + boxOriginX;
    double lineY = halfLines * pixelY + boxTop;
    double innerX = thicknessX + boxOriginX;
    double innerY = boxTop + thicknessY;

    double halfThicknessX = thicknessX * 0.5;
    double halfThicknessY = thicknessY * 0.5;

    // Guidelines at half the line thickness, and at Width and Height plus that half, snap the
    // border lines to device pixels. They are popped before the label is drawn.
    GuidelineSet guidelines = new GuidelineSet();
    guidelines.GuidelinesX.Add(halfThicknessX);
    guidelines.GuidelinesY.Add(halfThicknessY);
    guidelines.GuidelinesX.Add(this.Width + halfThicknessX);
    guidelines.GuidelinesY.Add(this.Height + halfThicknessY);
    drawingContext.PushGuidelineSet(guidelines);

    // Draw Box
    drawingContext.DrawRectangle(m_fill, null, new Rect(0.0, 0.0, Width, Height));
    Pen mainPen = new Pen(m_stroke, thicknessY);
    drawingContext.DrawLine(mainPen, new Point(0.0, lineY), new Point(Width, lineY));
    drawingContext.DrawLine(mainPen, new Point(0.0, Height - lineY), new Point(Width, Height - lineY));

    if (hasInnerLine)
    {
        Pen innerPen = new Pen(SystemColors.WindowBrush, innerThickness * pixelY);
        drawingContext.DrawLine(innerPen, new Point(0.0, innerY), new Point(Width, innerY));
        drawingContext.DrawLine(innerPen, new Point(0.0, Height - innerY), new Point(Width, Height - innerY));
    }

    // In any other mode the box keeps only its top and bottom lines. The inner side lines also
    // need the box to be wider than both outer bands.
    if (renderMode == GanttControl.RenderMode.Full)
    {
        Pen sidePen = new Pen(m_stroke, thicknessX);
        drawingContext.DrawLine(sidePen, new Point(lineX, boxTop), new Point(lineX, Height - boxTop));
        drawingContext.DrawLine(sidePen, new Point(Width - lineX, boxTop), new Point(Width - lineX, Height - boxTop));

        if (hasInnerLine && Width > (thicknessX * 2.0))
        {
            Pen innerSidePen = new Pen(SystemColors.WindowBrush, innerThickness * pixelX);
            drawingContext.DrawLine(innerSidePen, new Point(innerX, innerY), new Point(innerX, Height - innerY));
            drawingContext.DrawLine(innerSidePen, new Point(Width - innerX, innerY), new Point(Width - innerX, Height - innerY));
        }
    }

    // Pop guidelines
    drawingContext.Pop();

    // Draw BoxText
    String label = m_gantt.GetBoxText(this);
    if (!String.IsNullOrEmpty(label))
    {
        FontStretch fontStretch = FontStretches.Normal;
        FontWeight fontWeight = FontWeights.Normal;
        FontStyle fontStyle = FontStyles.Normal;
        Typeface defaultFont = new Typeface(SystemFonts.MessageFontFamily, fontStyle, fontWeight, fontStretch);

        // The cast requires Fill to be a SolidColorBrush whenever GetBoxText returns a label.
        SolidColorBrush fill = (SolidColorBrush)m_fill;
        Color color = fill.Color;
        // Packs the fill with red in the low byte and blue in bits 16 to 23. A 0xFFFFFF result
        // selects the window brush for the text, and any other value selects the window-text
        // brush.
        uint rgb_color = (uint)color.B << 16 | (uint)(color.G << 8) | color.R;
        Brush brush;
        if (Module1.GetBlackOrWhiteMaxContrast(rgb_color) == 0xFFFFFF)
        {
            brush = SystemColors.WindowBrush;
        }
        else
        {
            brush = SystemColors.WindowTextBrush;
        }

        FormattedText ft = new FormattedText(label, System.Globalization.CultureInfo.CurrentCulture, FlowDirection, defaultFont, 11.0, brush);
        Rect textArea = new Rect(0.0, 0.0, Width, Height);
        // The clip keeps the label inside the box, and the text and its location are then scaled
        // by 1/scale on each axis. The two pushes are popped in reverse order.
        drawingContext.PushClip(new RectangleGeometry(textArea));
        drawingContext.PushTransform(new ScaleTransform(pixelX, pixelY));
        Point textLoc = new Point(4, (Height - ft.Height) * 0.5);
        drawingContext.DrawText(ft, textLoc);
        drawingContext.Pop();
        drawingContext.Pop(); // Pop the clip too
    }
}
}
}
