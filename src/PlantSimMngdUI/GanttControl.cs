using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media.Effects;
using System.Windows.Threading;

namespace PlantSimMngdUI
{
    /// <summary>
    /// Gantt control.
    /// </summary>
    public partial class GanttControl : UserControl, IDisposable
	{
		unsafe ObjLink* m_ganttLink;

		/// <summary>
		/// Null until the first SetData, which TriggerUpdate checks. It points into host memory and
		/// is never freed here.
		/// </summary>
		unsafe GanttPartEventArray* m_partEvents;

		unsafe GanttResourceEventArray* m_resourceEvents;

		/// <summary>
		/// The display information of the rows.
		/// </summary>
		unsafe GanttInfoArray* m_pRowInfos;

		/// <summary>
		/// The screen positions of the displayed boxes.
		/// </summary>
		unsafe GanttInfoArray* m_pBoxInfos;

        /// <summary>
        /// The height of all rows.
        /// </summary>
        double m_rowHeight;

        /// <summary>
        /// The count of part events.
        /// </summary>
        int m_partEventCount;

        /// <summary>
        /// The count of resource events.
        /// </summary>
        int m_resourceEventCount;

		/// <summary>
		/// The fixed start date when the current Gantt chart is generated.
		/// </summary>
		double m_startDate;

        /// <summary>
        /// The maximum count of boxes visible on screen.
        /// </summary>
        int m_maxBoxCount;

        /// <summary>
        /// True means the current Gantt chart is part view,
        /// otherwise the current Gantt chart is resource view.
        /// </summary>
        bool m_isPartView;

        /// <summary>
        /// True means show resource labels,
        /// otherwise don't show them.
        /// </summary>
        bool m_showResourceLabels;

        /// <summary>
        /// True means show part name in details mode,
        /// otherwise don't show the part name.
        /// </summary>
        bool m_showPartText;

        /// <summary>
        /// True means track the selected part events(boxes)
        /// over time if they are not completed.
        /// </summary>
        bool m_enableTracking;

        /// <summary>
        /// True means the control has been loaded,
        /// otherwise it hasn't been loaded.
        /// </summary>
        bool m_isLoaded;

        /// <summary>
        /// The Gantt chart with all boxes.
        /// </summary>
        MouseHoverCanvas m_chart;

        /// <summary>
        /// The area of the chart clipped by scroll viewer.
        /// </summary>
        Rect m_visibleChartRect;

        /// <summary>
        /// The tool tip when the mouse moves to the box.
        /// </summary>
        ToolTip m_toolTip;

        /// <summary>
        /// The timer to simulate one idle message in C++.
        /// </summary>
        DispatcherTimer m_timer;

        /// <summary>
        /// The box selected by mouse left button.
        /// </summary>
        GanttBox m_selectedBox;

        /// <summary>
        /// The box under the mouse.
        /// </summary>
        GanttBox m_hoverBox;

        /// <summary>
        /// The current rendering mode.
        /// </summary>
        RenderMode m_renderMode;

        /// <summary>
        /// The horizontal scale of the rows. Changed easily when dragging the resize grip.
        /// </summary>
        double m_scaleX;

        /// <summary>
        /// The vertical scale of the rows. Changed easily when dragging the resize grip.
        /// </summary>
        double m_scaleY;

        /// <summary>
        /// The earliest date of all events in the current Gantt chart.
        /// </summary>
        double m_minDate;

        /// <summary>
        /// The latest date of all events in the current Gantt chart.
        /// </summary>
        double m_maxDate;

        /// <summary>
        /// The date where the current part event is dragged to.
        /// </summary>
        double m_dropDate;

        /// <summary>
        /// Release all the critical resources.
        /// </summary>
        unsafe void Release()
		{
			// Each GanttInfoArray has a GCHandle that is freed before the native block itself.
			if (m_pRowInfos != null)
			{
				RemoveRowInfo(m_pRowInfos->m_handle);
				MemoryMng.Free(m_pRowInfos);
				m_pRowInfos = null;
			}

			if (m_pBoxInfos != null)
			{
				RemoveRowInfo(m_pBoxInfos->m_handle);
				MemoryMng.Free(m_pBoxInfos);
				m_pBoxInfos = null;
			}

            // The boxes are removed together with the row infos, because their DataIndex refers to
            // the old arrays.
            m_chart.Children.Clear();
            GC.Collect();
        }

        /// <summary>
        /// Get the height of rows.
        /// </summary>
        public double GetRowHeight()
		{
			return m_rowHeight;
		}

        /// <summary>
        /// Get the current rendering mode.
        /// </summary>
        public RenderMode GetRenderMode()
        {
            return m_renderMode;
        }

        /// <summary>
        /// Get the scale of the row.
        /// </summary>
        public void GetScale(ref double scaleX, ref double scaleY)
        {
            scaleX = m_scaleX;
            scaleY = m_scaleY;
        }

        /// <summary>
        /// Set the scale of the row.
        /// Every time the scale is changed
        /// the display of Gantt chart is redrawn.
        /// </summary>
        /// <param name="scale">1.0 specifies the standard width.</param>
        public void SetScale(double scaleX, double scaleY)
        {
            // Only the horizontal scale is clamped, to [0.0008, 60]; the vertical scale is taken
            // as given.
            if (scaleX < c_minScaleX)
            {
                scaleX = c_minScaleX;
            }

            if (scaleX > c_maxScaleX)
            {
                scaleX = c_maxScaleX;
            }

            if (m_scaleX != scaleX || m_scaleY != scaleY)
            {
                // An existing ScaleTransform is updated in place instead of being replaced.
                ScaleTransform transform = m_chart.LayoutTransform as ScaleTransform;
                if (transform != null)
                {
                    transform.ScaleX = scaleX;
                    transform.ScaleY = scaleY;
                }
                else
                {
                    transform = new ScaleTransform(scaleX, scaleY);
                    m_chart.LayoutTransform = transform;
                }

                double oldScaleX = m_scaleX;
				double oldScaleY = m_scaleY;

                m_scaleX = scaleX;
                m_scaleY = scaleY;

                // The old scale is passed so that RefreshScale can tell whether the zoom changed.
                RefreshScale(oldScaleX, oldScaleY);
            }
        }

        /// <summary>
        /// Focus on the control to receive keyboard events.
        /// </summary>
        public void FocusChart()
        {
            ((UIElement)m_chart.Parent).Focus();
        }

        /// <summary>
        /// Repreare and refresh all the visible boxes.
        /// </summary>
        public void Invalidate()
        {
            RefreshRect();

            // Only boxes that are flagged and visible are redrawn. Flagged boxes outside the
            // viewport keep their flag for a later call.
            for (int i = m_chart.Children.Count - 1; i >= 0; i--)
            {
                GanttBox box = (GanttBox)m_chart.Children[i];
                if (box.RequiresRendering && IsBoxVisible(box))
                {
                    // The flag is cleared here so that the box is not invalidated again before its
                    // OnRender runs.
                    box.RequiresRendering = false;
                    box.InvalidateVisual();
                }
            }
        }

        /// <summary>
        /// Initialize the Gantt control.
        /// </summary>
        protected void InitializeComponent()
		{
            Background = SystemColors.ControlBrush;
            Loaded += OnLoaded;
            SizeChanged += OnSizeChanged;
            KeyDown += OnKeyDown;

            // Main layout
            Grid grid = new Grid();
            grid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });      // Column header
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });     // Chart
            grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto }); // Row header
            grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });// Chart
            AddChild(grid);

            // Main layout at left top
            Canvas cornerPanel = new Canvas();
            cornerPanel.Width = c_rowHeaderWidth;
            cornerPanel.Height = c_colHeaderHeight;
            cornerPanel.HorizontalAlignment = HorizontalAlignment.Left;
            cornerPanel.VerticalAlignment = VerticalAlignment.Top;
            cornerPanel.ClipToBounds = true;

            Polyline border = new Polyline();
            border.Points.Add(new Point(c_rowHeaderWidth - 0.5, 0));
            border.Points.Add(new Point(c_rowHeaderWidth - 0.5, c_colHeaderHeight - 0.5));
            border.Points.Add(new Point(0, c_colHeaderHeight - 0.5));
            border.Stroke = SystemColors.ControlDarkDarkBrush;
            border.StrokeThickness = 1;

            cornerPanel.Children.Add(border);
            grid.Children.Add(cornerPanel);
            Grid.SetColumn(cornerPanel, 0);
            Grid.SetRow(cornerPanel, 0);

			// Column(top) header
            var colHeader = new ColumnHeaderCanvas(this);
            colHeader.Height = c_colHeaderHeight;
            colHeader.HorizontalAlignment = HorizontalAlignment.Left;
            colHeader.VerticalAlignment = VerticalAlignment.Top;
            colHeader.ClipToBounds = true;
            grid.Children.Add(colHeader);
            Grid.SetColumn(colHeader, 1);
            Grid.SetRow(colHeader, 0);

            // Row(left) header
            var rowHeader = new RowHeaderCanvas(this);
            rowHeader.Width = c_rowHeaderWidth;
            rowHeader.HorizontalAlignment = HorizontalAlignment.Left;
            rowHeader.VerticalAlignment = VerticalAlignment.Top;
            rowHeader.ClipToBounds = true;
            grid.Children.Add(rowHeader);
            Grid.SetColumn(rowHeader, 0);
            Grid.SetRow(rowHeader, 1);

            // Layout of the main chart.
            ScrollViewer scroll = new ScrollViewer();
            scroll.Background = SystemColors.WindowBrush;
            scroll.FocusVisualStyle = null;
            scroll.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
            scroll.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
            scroll.ScrollChanged += OnScrollChanged;
            scroll.MouseDown += OnMouseDown;
            scroll.PreviewMouseWheel += OnMouseWheel;
            grid.Children.Add(scroll);
            Grid.SetColumn(scroll, 1);
            Grid.SetRow(scroll, 1);

            colHeader.SetScrollViewer(scroll);
            rowHeader.SetScrollViewer(scroll);

            // Main control in middle
            m_chart = new MouseHoverCanvas();
            m_chart.Background = SystemColors.WindowBrush;
            m_chart.HorizontalAlignment = HorizontalAlignment.Left;
            m_chart.VerticalAlignment = VerticalAlignment.Top;
            m_chart.ClipToBounds = true;
            m_chart.SnapsToDevicePixels = true;
            m_chart.ContextMenu = GetContextMenu();
            m_chart.MouseMove += OnMouseMove;
            m_chart.MouseLag += OnMouseLag;
            m_chart.MouseHover += OnMouseHover;
            m_chart.MouseLeave += OnMouseLeave;
            m_chart.MouseDown += OnMouseDown;

            scroll.Content = m_chart;

            m_toolTip = new ToolTip();

            m_timer = new DispatcherTimer();
            m_timer.Tick += OnTick;
            m_timer.Interval = new TimeSpan(2000);
        }

        /// <summary>
        /// Invalidate all the visible boxes when the timer elapses.
        /// </summary>
        protected void InvalidateLater()
        {
            RefreshRect();
            if (m_isLoaded)
            {
                // Restarting the timer merges a burst of scroll and zoom events into one
                // Invalidate. The interval is 2000 ticks, 0.2 ms. Before Loaded no timer runs.
                m_timer.Stop();
                m_timer.Start();
            }
        }

        /// <summary>
        /// Get the item of context menu,
        /// which is call back when the item is clicked.
        /// </summary>
        protected MenuItem GetContextMenuItem(string text, string shortcut, int id)
        {
            MenuItem menuItem = new MenuItem();
            menuItem.Header = text;
            menuItem.InputGestureText = shortcut;
            menuItem.DataContext = id;

            menuItem.Click += OnContextMenuItemClick;

            return menuItem;
        }

        /// <summary>
        /// Get the child of the main layout grid by the specified index.
        /// </summary>
        protected UIElement GetGridChild(int idx)
        {
            // This relies on the grid child order set in InitializeComponent: corner 0, column
            // header 1, row header 2, scroll viewer 3.
            Panel grid = (Panel)((FrameworkElement)m_chart.Parent).Parent;
            return grid.Children[idx];
        }

        /// <summary>
        /// Get the corner panel at left top of the Gantt control.
        /// </summary>
        protected Canvas GetCorner()
        {
            return (Canvas)GetGridChild(0);
        }

        /// <summary>
        /// Get the column(top) header of the Gantt control.
        /// </summary>
        protected ColumnHeaderCanvas GetColumnHeader()
        {
            return (ColumnHeaderCanvas)GetGridChild(1);
        }

        /// <summary>
        /// Get the row(left) header of the Gantt control.
        /// </summary>
        protected RowHeaderCanvas GetRowHeader()
        {
            return (RowHeaderCanvas)GetGridChild(2);
        }

        /// <summary>
        /// Update the check states of context menu items.
        /// </summary>
        protected void UpdateContextMenu()
        {
            foreach (Control menuItem in m_chart.ContextMenu.Items)
            {
                // Items without an id are skipped before the int cast.
                if (menuItem.DataContext == null)
                {
                    continue; // Check the next child menu item.
                }

                switch ((int)menuItem.DataContext)
                {
                    case 2:
                        ((MenuItem)menuItem).IsChecked = !m_isPartView;
                        break;
                    case 3:
                        ((MenuItem)menuItem).IsChecked = m_isPartView;
                        break;
                }
            }
        }

        /// <summary>
        /// Refresh the current scale without changing the scroll viewer position.
        /// </summary>
        protected void RefreshScale(double oldScaleX, double oldScaleY)
        {
			// Before Loaded the scale is 0 and the viewer has no size, so nothing is recomputed.
			if (!m_isLoaded)
			{
				return; // Don't redraw the Gantt chart.
			}

            // Box density per unit of chart area. 500 boxes on a chart 100000 wide and 200 high
            // give 2.5e-5, so full mode begins above scaleX 0.025. An empty chart gives 0, which
            // is full mode at any scale.
            double chartArea = m_chart.Width * m_chart.Height;
            double boxesPerArea;
            if (chartArea > 0)
            {
                boxesPerArea = m_chart.Children.Count / chartArea;
            }
            else
            {
                boxesPerArea = 0;
            }

            RenderMode lastRenderMode = m_renderMode;

            if (m_scaleX > boxesPerArea * 1000)
            {
                m_renderMode = RenderMode.Full;
            }
            else
            {
                m_renderMode = RenderMode.Light;
            }

            // The width in seconds below which a box is narrower than 20 device units at the
            // larger of the two scales. At scale 0.5 that is 40 s.
            double maxWidthOfLite = c_minTextWidth / Math.Max(m_scaleX, oldScaleX);

            bool renderModeChanged = (m_renderMode != lastRenderMode);
            bool scaleChanged = (m_scaleX != oldScaleX || m_scaleY != oldScaleY);

            // Re-draw all texts when the mode changes or the full chart is zoomed,
            // otherwise re-draw only texts longer than the most narrow text.
            bool requiresRerendering = renderModeChanged ||
                (scaleChanged && m_renderMode == RenderMode.Full);

            // With part text on, boxes wider than that width are flagged even when neither the
            // mode nor the zoom changed.
            if (requiresRerendering || m_showPartText)
            {
                UIElementCollection children = m_chart.Children;
                for (int i = children.Count - 1; i >= 0; i--)
                {
                    GanttBox box = (GanttBox)children[i];
                    if (requiresRerendering || box.Width > maxWidthOfLite)
                    {
                        box.RequiresRendering = true;
                    }
                }
            }

            m_chart.RenderTransform = new TranslateTransform(-1, -1);

            InvalidateLater();
        }

        /// <summary>
        /// Refresh the rectangle of visible Gantt boxes.
        /// </summary>
        protected void RefreshRect()
        {
            ScrollViewer scroll = (ScrollViewer)m_chart.Parent;

            // Scroll offsets and the viewport are in scaled units, so they are divided back to
            // chart seconds and rows. Offset 600 at scaleX 2 gives x 300.
            double x = scroll.HorizontalOffset / m_scaleX;
            double y = scroll.VerticalOffset / m_scaleY;
            double width = scroll.ViewportWidth / m_scaleX;
            double height = scroll.ViewportHeight / m_scaleY;

            m_visibleChartRect = new Rect(x, y, width, height);
        }

        /// <summary>
        /// Earliest date of all events in the current Gantt chart.
        /// </summary>
        protected double GetMinDate()
        {
            return m_minDate;
        }

        /// <summary>
        /// Latest date of all events in the current Gantt chart.
        /// </summary>
        protected double GetMaxDate()
        {
            return m_maxDate;
        }

		/// <summary>
		/// Fixed start date of the current Gantt chart.
		/// </summary>
		protected double GetStartDate()
		{
			return m_startDate;
		}

        /// <summary>
        /// Create the box object on canvas panel.
        /// </summary>
        protected GanttBox CreateCanvasBox(
            double left,
            double top,
            double width,
            double height,
            Brush brush)
        {
            GanttBox box = CreateBox(width, height, brush);
            box.Left = left;
            box.Top = top;

            return box;
        }

        /// <summary>
        /// Create only the size and color of a box.
        /// </summary>
        protected GanttBox CreateBox(double width, double height, Brush brush)
        {
            GanttBox box = new GanttBox(this);
            box.Width = width;
            box.Height = height;
            box.Fill = brush;
            box.Stroke = SystemColors.WindowFrameBrush;
            box.StrokeThickness = 1;

            return box;
        }

		/// <summary>
		/// Get the tool tip text by the specified position in the chart.
		/// </summary>
		protected string GetToolTip(Point pos)
        {
            List<GanttBox> boxes = new List<GanttBox>(10);

            for (int i = m_chart.Children.Count - 1; i >= 0; i--)
            {
                GanttBox box = (GanttBox)m_chart.Children[i];
                // Every visible box under the point is listed, topmost first because children are
                // walked in reverse.
                if (IsBoxVisible(box) && box.HitTest(pos))
                {
                    boxes.Add(box);
                }
            }

            return GetToolTip(boxes);
        }

        /// <summary>
        /// True, if the box is in the visible rect(chart coordinates) of the chart.
        /// </summary>
        protected bool IsBoxVisible(GanttBox box)
        {
            Rect rect = box.GetRect();
            return m_visibleChartRect.IntersectsWith(rect);
        }

        /// <summary>
        /// Highlight the currently selected box.
        /// </summary>
        protected void UpdateSelectedBox()
        {
            for (int i = 0; i < m_chart.Children.Count; i++)
            {
                GanttBox box = (GanttBox)m_chart.Children[i];
                Brush stroke;
                double strokeThickness;
                // Selection takes precedence over hover. A hovered box outside the viewport keeps
                // its current stroke.
                if (IsSameBox(box, m_selectedBox))
                {
                    stroke = SystemColors.WindowFrameBrush;
                    strokeThickness = 4;
                }
                else if (IsSameBox(box, m_hoverBox))
                {
                    if (!IsBoxVisible(box))
                    {
                        continue;
                    }

                    stroke = SystemColors.ControlDarkBrush;
                    strokeThickness = 4;
                }
                else
                {
                    stroke = SystemColors.WindowFrameBrush;
                    strokeThickness = 1;
                }

                // Only boxes whose stroke actually changes are flagged, so Invalidate redraws just
                // those.
                if (box.Stroke != stroke ||
                    box.StrokeThickness != strokeThickness)
                {
                    box.Stroke = stroke;
                    box.StrokeThickness = strokeThickness;
                    box.RequiresRendering = true;
                }
            }

            Invalidate();
        }

		/// <summary>
		/// True, if box1 and box2 both part events(is PartProcessed == true.and ID is same.)
		/// </summary>
		unsafe protected bool IsSameBox(GanttBox box1, GanttBox box2)
		{
			if (object.ReferenceEquals(box1, null) ||
				object.ReferenceEquals(box2, null))
			{
				return false;
			}

			// Only part event boxes can match, so resource event boxes are never highlighted.
			if (box1.EventType != GanttEventType.PartProcessed ||
				box2.EventType != GanttEventType.PartProcessed)
			{
				return false;
			}

			// Without tracking only the same box object matches, which no box does after a
			// rebuild.
			if (!m_enableTracking)
			{
				return object.ReferenceEquals(box1, box2);
			}

			GanttPartEvent* e1 = m_partEvents->m_items + box1.DataIndex;
			GanttPartEvent* e2 = m_partEvents->m_items + box2.DataIndex;

			// In part view boxes match by resource, in resource view by part, so the highlight
			// covers every box of the match across rows.
			if (m_isPartView)
			{
				return IsSameResource(&e1->m_event, &e2->m_event);
			}
			else
			{
				return IsSamePart(e1, e2);
			}
		}

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);

            // Posted to the dispatcher, so the wait cursor set by TriggerUpdate clears after this
            // render pass.
            Dispatcher.BeginInvoke(
                (Action)HideWaitCursor);
        }

        /// <summary>
        /// Initialize all attributes, event handlers and so on.
        /// </summary>
        unsafe void OnLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Set first, because SetScale's RefreshScale and InvalidateLater do nothing while
                // it is false.
                m_isLoaded = true;

                // Uses the data from any earlier SetData; with no data the default scale is used.
                double scaleX = CalculateInitialScaleX(m_partEvents);
                double scaleY = 1;

                SetScale(scaleX, scaleY);

                FocusChart();

                // The hook needs the HwndSource, which exists only once the control is loaded into
                // a window.
                HwndSource source = (HwndSource)PresentationSource.FromVisual(this);
                source.AddHook(WndProc);
            }
            catch (Exception ex)
            {
                PlantSimMngdUI.Logger.LogError(ex.Message);
            }
        }

        void OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
        }

        /// <summary>
        /// Refresh all the  visible Gantt boxes.
        /// </summary>
        void OnKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.F5)
            {
                TriggerUpdate();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Refresh the rectangle of visible Gantt boxes.
        /// </summary>
        void OnScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            InvalidateLater();
        }

        /// <summary>
        /// Highlight the Gantt box under the cursor.
        /// </summary>
        void OnMouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                Point mousePos = e.GetPosition(m_chart);
                GanttBox hoverBox = m_chart.InputHitTest(mousePos) as GanttBox;

                if (!object.ReferenceEquals(m_hoverBox, hoverBox))
                {
                    m_hoverBox = hoverBox;
                    UpdateSelectedBox();
                }
            }
            catch ( Exception ex )
            {
                PlantSimMngdUI.Logger.LogError(ex.Message);
            }
        }

        /// <summary>
        /// When mouse moved to another box before tool tip is opened, hide the tool tip.
        /// </summary>
        void OnMouseLag(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_toolTip.IsOpen)
                {
                    Point mousePos = e.GetPosition(m_chart);
                    string text = GetToolTip(mousePos);

                    if (!object.Equals(m_toolTip.Content, text))
                    {
                        m_toolTip.IsOpen = false;
                    }
                }
            }
            catch (Exception ex)
            {
                PlantSimMngdUI.Logger.LogError(ex.Message);
            }
        }

        /// <summary>
        /// When mouse is hovering a box, show tool tip that displays information
        /// of the box.
        /// </summary>
        void OnMouseHover(object sender, MouseEventArgs e)
        {
            try
            {
                Point mousePos = e.GetPosition(m_chart);
                string text = GetToolTip(mousePos);

                if (string.IsNullOrEmpty(text))
                {
                    m_toolTip.IsOpen = false;
                }
                else
                {
                    if (!m_toolTip.IsOpen ||
                        !object.Equals(m_toolTip.Content, text))
                    {
                        m_toolTip.IsOpen = false;
                        m_toolTip.Content = text;
                        m_toolTip.IsOpen = true;
                    }
                }
            }
            catch (Exception ex)
            {
                PlantSimMngdUI.Logger.LogError(ex.Message);
            }
        }

        /// <summary>
        /// Hide the tool tip when mouse is leaving the control.
        /// </summary>
        void OnMouseLeave(object sender, MouseEventArgs e)
        {
            try
            {
                m_toolTip.IsOpen = false;
                m_hoverBox = null;
                UpdateSelectedBox();
            }
            catch (Exception ex)
            {
                PlantSimMngdUI.Logger.LogError(ex.Message);
            }
        }

        /// <summary>
        /// Select an object by left click, open the context menu by right click.
        /// </summary>
        void OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                Point mousePos = e.GetPosition(m_chart);
                GanttBox selectedBox = m_chart.InputHitTest(mousePos) as GanttBox;

                if (!object.ReferenceEquals(m_selectedBox, selectedBox))
                {
                    m_selectedBox = selectedBox;// Selected.
                    UpdateSelectedBox();
                }

                // Both the chart and the scroll viewer subscribe, so the event is marked handled
                // to stop a second run.
                e.Handled = true; // Focus calls the event hander again.
            }
            else if (e.RightButton == MouseButtonState.Pressed)
            {
                m_chart.ContextMenu.IsOpen = true;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Zoom the row scale by mouse wheel when control key is pressed.
        /// </summary>
        void OnMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (Keyboard.Modifiers == ModifierKeys.Control)
            {
                e.Handled = true; // Stop scrolling.

                double scaleX = 0;
                double scaleY = 0;
                GetScale(ref scaleX, ref scaleY);

                double factor;
                if (e.Delta > 0)
                {
                    factor = 2;
                }
                else if (e.Delta < 0)
                {
                    factor = 0.5;
                }
                else
                {
                    return;
                }

                // Exact equality works because SetScale clamps to these same constants, so a zoom
                // past a limit is ignored.
                if (scaleX == c_minScaleX && factor < 1 ||
                    scaleX == c_maxScaleX && factor > 1)
                {
                    return;
                }

                ScrollViewer scroll = (ScrollViewer)m_chart.Parent;

				Point zoomCenter = e.GetPosition(scroll);
				double originalHorizontalOffset = scroll.HorizontalOffset;
				// Keeps the content under the cursor in place. Cursor 100, offset 300 and factor 2
				// give (100 + 300) * 2 - 100 = 700.
				double newHorizontalOffset = (zoomCenter.X + originalHorizontalOffset) * factor;
				double offset = newHorizontalOffset - zoomCenter.X;

                if (offset < 0)
                {
                    offset = 0;
                }

                if (offset != originalHorizontalOffset)
                {
                    scroll.ScrollToHorizontalOffset(offset); // Re-draw Gantt chart again.
                }

                scaleX *= factor;

                SetScale(scaleX, scaleY);
            }
        }

        /// <summary>
        /// Stop the timer and re-draw the Gantt chart.
        /// </summary>
        void OnTick(object sender, EventArgs e)
        {
            m_timer.Stop();
            Invalidate();
        }

        /// <summary>
        /// Handle the WndProc(Windows Procedure) before the control is attached to the window.
        /// </summary>
        IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            const int WM_MOUSEHWHEEL = 0x020E;

            switch (msg)
            {
                case WM_MOUSEHWHEEL:
                    {
                        // Currently, this message is the single one that can't be handled by WPF.
                        int delta = (short)(wParam.ToInt64() >> 16 & 0xFFFF);
                        ScrollViewer scroll = (ScrollViewer)m_chart.Parent;

                        double offset = scroll.HorizontalOffset;

                        // Every horizontal wheel message scrolls a fixed 48 units, whatever the
                        // size of the delta.
                        const double c_valueOfOnePage = 48;
                        if (delta > 0)
                        {
                            offset += c_valueOfOnePage;
                        }
                        else
                        {
                            offset -= c_valueOfOnePage;
                        }

                        scroll.ScrollToHorizontalOffset(offset);
                        // Marked handled so that WPF does no further processing of the message.
                        handled = true;
                    }
                    break;
            }

            return IntPtr.Zero;
        }

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Frees the row infos and removes the boxes; the data pointers stay with the host.
				Release();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

        /// <summary>
        /// Part name column width of the Gantt chart, read only.
        /// </summary>
        static double c_rowHeaderWidth = 160;

        /// <summary>
        /// Row index column width of the row header.
        /// </summary>
        static double c_rowIndexWidth = 36;

        /// <summary>
        /// Element column height of the Gantt chart, read only.
        /// </summary>
        static double c_colHeaderHeight = 40;

        /// <summary>
        /// Default scale of row axis of the Gantt chart, read only.
        /// </summary>
        static double c_defaultScaleX = 1.0;

        /// <summary>
        /// Specified the avarage width of one box.
        /// </summary>
        static double c_initialAverageWidth = 60;

        /// <summary>
        /// Shrink the width for text display.
        /// </summary>
        static double c_minTextWidth = 20;

        /// <summary>
        /// Minimum scale of the Gantt chart.
        /// </summary>
        static double c_minScaleX = 0.0008;

        /// <summary>
        /// Maximum scale of the Gantt chart.
        /// </summary>
        static double c_maxScaleX = 60;

        /// <summary>
        /// The row(left) header of the Gantt chart.
        /// </summary>
        public class RowHeaderCanvas : HeaderCanvas
        {
            GanttControl m_gantt;

            public RowHeaderCanvas(GanttControl gantt) : base(Orientation.Vertical)
            {
                m_gantt = gantt;
            }

            public double GetMaxWidth()
            {
                double width = 0;
                int rowCount = m_gantt.GetRowCount();
                for (int i = 0; i < rowCount; i++)
                {
                    double stringWidth = GetFormattedText(
                        m_gantt.GetRowText(i)).Width;

                    if (width < stringWidth)
                        width = stringWidth;
                }

                // The widest row text, rounded up, plus the index column and a 4-unit margin.
                return Math.Ceiling(width) + c_rowIndexWidth + 4;
            }

            protected override void OnScrollRender(
                DrawingContext drawingContext,
                double beginning,
                double end,
                double scale)
            {
                double rowHeight = m_gantt.GetRowHeight();

                // From beginning 45 to end 105 at row height 20, rows 2 to 5 are drawn, clamped to
                // the rows that exist.
                int indexBegin = (int)Math.Floor(beginning / rowHeight);
                int indexEnd = (int)Math.Floor(end / rowHeight);

                indexBegin = Math.Max(0, indexBegin); // At least the first row.
                indexEnd = Math.Min(indexEnd, m_gantt.GetRowCount() - 1); // At most total rows.

                for (int row = indexBegin; row <= indexEnd; row++)
                {
                    double y = row * rowHeight - beginning;

                    FormattedText indexText = GetFormattedText(
                        (row+1).ToString());

                    DrawTextCell(drawingContext, indexText, 0, y, c_rowIndexWidth, rowHeight, scale, AlignmentX.Right, false);

                    FormattedText text = GetFormattedText(
                        m_gantt.GetRowText(row));

                    DrawTextCell(drawingContext, text, c_rowIndexWidth, y, this.Width - c_rowIndexWidth, rowHeight, scale);
                }
            }

            protected override void GetScale(ref double scaleX, ref double scaleY)
            {
                m_gantt.GetScale(ref scaleX, ref scaleY);
            }

            protected override string GetToolTip(double x, double y, double scale)
            {
                // A row above the first or beyond the last gives a null path and so no tool tip.
                int row = (int)Math.Floor(y / m_gantt.GetRowHeight());
                return m_gantt.GetRowPath(row);
            }
        }

        /// <summary>
        /// The column(top) header of the Gantt chart.
        /// </summary>
        public class ColumnHeaderCanvas : HeaderCanvas
        {
            GanttControl m_gantt;

            public ColumnHeaderCanvas(GanttControl gantt) : base(Orientation.Horizontal)
            {
                m_gantt = gantt;
            }

            protected override void GetScale(ref double scaleX, ref double scaleY)
            {
                m_gantt.GetScale(ref scaleX, ref scaleY);
            }

            /// <summary>
            /// Draw the time ruler: one cell a tick, labelled with the date and time of the tick.
            /// </summary>
            protected override void OnScrollRender(
                DrawingContext drawingContext,
                double beginning,
                double end,
                double scale)
            {
                double distance = GetTickDistance(scale);
                // The label detail follows the tick spacing: date only from a day, short time from
                // a minute, long time from a second, milliseconds below.
                string timeFormat = distance >= 86400 ? null : distance >= 60 ? "t" : distance >= 1 ? "T" : "HH:mm:ss.fff";

                // Ticks start at a multiple of the distance, so labels keep their place while
                // scrolling. x is in seconds after the earliest event.
                for (double x = Math.Floor(beginning / distance) * distance; x < end; x += distance)
                {
                    System.DateTime date = GetDate(m_gantt.GetStartDate(), m_gantt.GetMinDate() + x);
                    string label = date.ToString("d");
                    if (timeFormat != null)
                    {
                        label += "\n" + date.ToString(timeFormat);
                    }

                    DrawTextCell(drawingContext, GetFormattedText(label), x - beginning, 0, distance, this.Height, scale, AlignmentX.Left, true);
                }
            }

            /// <summary>
            /// Get the distance in seconds between two ticks for the specified scale.
            /// </summary>
            public static double GetTickDistance(
                double scale)
            {
                const double hourPerDay = 24;
                const double minPerHour = 60;
                const double minPerDay = hourPerDay * minPerHour; // 1440 min
                const double secPerMin = 60;
                const double secPerHour = secPerMin * minPerHour;
                const double msPerMin = 1000 * secPerMin;

                const double minScale_1Hr30Min = 1 / minPerDay;
                const double minScale_1Min30Sec = 1 / minPerHour;
                const double minScale_1Sec = 1;
                const double minScale_Ms1000 = secPerMin;

                if (minScale_1Hr30Min <= scale && scale < minScale_1Min30Sec)
                {
                    // Scale is units per second. At 0.002, 0.002 * 1440 = 2.88, which gives 12 h,
                    // that is 43200 s and about 86 units between ticks.
                    return GetTickDistance24(scale * minPerDay) * secPerHour;
                }
                else if (minScale_1Min30Sec <= scale && scale < minScale_1Sec)
                {
                    // At 0.1, 0.1 * 60 = 6, which gives 10 min, that is 600 s and 60 units between
                    // ticks.
                    return GetTickDistance60(scale * minPerHour) * secPerMin;
                }
                else if (minScale_1Sec <= scale && scale < minScale_Ms1000)
                {
                    // At 5, the ticks are 15 s apart, 75 units.
                    return GetTickDistance60(scale);
                }
                else if (minScale_Ms1000 <= scale && scale < msPerMin)
                {
                    // At 120, 120 / 60 = 2, which gives 500 ms, that is 0.5 s and 60 units between
                    // ticks.
                    return GetTickDistance1000(scale / secPerMin) / 1000;
                }
                else if (msPerMin <= scale)
                {
                    return 1.0 / 1000;
                }

                // Below 1/1440 the ticks are always 60 units apart. At the minimum scale, 0.0008,
                // that is 75000 s.
                return secPerMin / scale;
            }

            static double GetTickDistance10(double scale)
            {
                if (1.0 <= scale && scale < 2.0)
                {
                    return 10;
                }
                else if (2.0 <= scale && scale < 5.0)
                {
                    return 5;
                }
                else if (5.0 <= scale && scale < 10.0)
                {
                    return 2;
                }

                return 1;
            }

            static double GetTickDistance100(double scale)
            {
                if (1.0 <= scale && scale < 10.0)
                {
                    return GetTickDistance10(scale) * 10;
                }
                else if (10.0 <= scale && scale < 100.0)
                {
                    return GetTickDistance10(scale / 10);
                }

                return 1;
            }

            static double GetTickDistance1000(double scale)
            {
                if (1.0 <= scale && scale < 10.0)
                {
                    return GetTickDistance10(scale) * 100;
                }
                else if (10.0 <= scale && scale < 100.0)
                {
                    return GetTickDistance10(scale / 10) * 10;
                }
                else if (100.0 <= scale && scale < 1000.0)
                {
                    return GetTickDistance10(scale / 100);
                }

                return 1;
            }

            /// <summary>
            /// [1,2)~24hr
            /// [2,4)~12hr
            /// [4,8)~6hr
            /// [8,12)~3hr
            /// [12,24)~2hr
            /// else ~1hr
            /// </summary>
            static double GetTickDistance24(double scale)
            {
                if (1 <= scale && scale < 2)
                {
                    return 24;
                }
                else if (2 <= scale && scale < 4)
                {
                    return 12;
                }
                else if (4 <= scale && scale < 8)
                {
                    return 6;
                }
                else if (8 <= scale && scale < 12)
                {
                    return 3;
                }
                else if (12 <= scale && scale < 24)
                {
                    return 2;
                }

                return 1;
            }

            /// <summary>
            /// [1,2)~60
            /// [2,4)~30
            /// [4,6)~15
            /// [6,12)~10
            /// [12,30)~5
            /// [30,60)~2
            /// else ~1
            /// </summary>
            static double GetTickDistance60(double scale)
            {
                if (1.0 <= scale && scale < 2)
                {
                    return 60;
                }
                else if (2.0 <= scale && scale < 4)
                {
                    return 30;
                }
                else if (4.0 <= scale && scale < 6)
                {
                    return 15;
                }
                else if (6.0 <= scale && scale < 12)
                {
                    return 10;
                }
                else if (12.0 <= scale && scale < 30)
                {
                    return 5;
                }
                else if (30.0 <= scale && scale < 60)
                {
                    return 2;
                }

                return 1;
            }
        }

        /// <summary>
        /// Full draws side borders and box labels; Light draws only the top and bottom lines.
        /// </summary>
        public enum RenderMode
        {
            Full,
            Light
        }
	}
}
