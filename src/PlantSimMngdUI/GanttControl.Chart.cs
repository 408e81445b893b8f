using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace PlantSimMngdUI
{
    public partial class GanttControl
    {
        /// <summary>
        /// Called for each event shown in the chart, with its index in its array and its row.
        /// </summary>
        unsafe delegate void EventRowHandler(GanttEvent* e, int dataIndex, int row);

        /// <summary>
        /// Gantt control constructor.
        /// </summary>
        public GanttControl()
        {
            m_rowHeight = 20;
            m_renderMode = RenderMode.Light;
            InitializeComponent();
        }

        /// <summary>
        /// Set the data of the Gantt chart and build the chart.
        /// The same data again builds nothing unless forceUpdate.
        /// </summary>
        public unsafe void SetData(GanttData* data, bool forceUpdate)
        {
            // The data counts as unchanged only if it is the same array address with the same part
            // and resource counts. Appending events changes a count and forces a rebuild.
            if (!forceUpdate &&
                m_partEvents == &data->m_partEvents &&
                m_partEventCount == data->m_partEvents.m_count &&
                m_resourceEventCount == data->m_resourceEvents.m_count)
            {
                return; // The same data again.
            }

            // Only pointers into the host's GanttData are kept, so its arrays must stay valid for
            // as long as this control reads them.
            m_partEvents = &data->m_partEvents;
            m_resourceEvents = &data->m_resourceEvents;
            m_startDate = data->m_startDate;
            m_isPartView = data->m_isPartView;
            m_showResourceLabels = data->m_showResourceLabels;
            m_showPartText = data->m_showPartText;
            m_enableTracking = data->m_enableTracking;

            TriggerUpdate();
            UpdateContextMenu();
        }

        /// <summary>
        /// Build the Gantt chart again from the event arrays, which the host keeps current.
        /// </summary>
        public unsafe void TriggerUpdate()
        {
            if (m_partEvents == null)
            {
                return; // No data yet.
            }

            // TriggerUpdate sets the wait cursor, and HideWaitCursor clears it after the next
            // render via the dispatcher.
            Mouse.OverrideCursor = Cursors.Wait;

            // The previous row infos and boxes are freed before new ones are built, so boxes never
            // outlive the rows they index.
            Release();

            // The counts are stored so that SetData can recognise unchanged data.
            m_partEventCount = m_partEvents->m_count;
            m_resourceEventCount = m_resourceEvents->m_count;
            GetDateRange(m_partEvents, m_resourceEvents, out m_minDate, out m_maxDate);

            // The box left is the seconds since the earliest event, and the top is row * row
            // height. A start of 130, minimum 100 and row 2 at height 20 give left 30, top 40.
            m_pRowInfos = CreateRowInfos(m_partEvents, m_resourceEvents, m_isPartView, (e, dataIndex, row) =>
            {
                GanttBox box = CreateCanvasBox(
                    e->m_start - m_minDate,
                    row * m_rowHeight,
                    GetEnd(e, m_maxDate) - e->m_start,
                    m_rowHeight,
                    GetBrush(e->m_color));
                box.EventType = e->m_type;
                box.DataIndex = dataIndex;
                m_chart.Children.Add(box);
            });

            // The chart width is in unscaled seconds; the LayoutTransform set in SetScale applies
            // the zoom.
            m_chart.Width = m_maxDate - m_minDate;
            m_chart.Height = GetRowCount() * m_rowHeight;

            RowHeaderCanvas rowHeader = GetRowHeader();
            double rowHeaderWidth = rowHeader.GetMaxWidth();
            rowHeader.Width = rowHeaderWidth;
            Canvas corner = GetCorner();
            corner.Width = rowHeaderWidth;
            // Only the first two points, the vertical edge, follow the new row header width; the
            // third point stays at x 0.
            Polyline border = (Polyline)corner.Children[0];
            border.Points[0] = new Point(rowHeaderWidth - 0.5, 0);
            border.Points[1] = new Point(rowHeaderWidth - 0.5, c_colHeaderHeight - 0.5);
            rowHeader.InvalidateVisual();
            GetColumnHeader().InvalidateVisual();

            // With tracking, IsSameBox matches by id, so the old selection, now removed from the
            // canvas, still highlights its new boxes. Without tracking it would match nothing, so
            // it is dropped.
            if (m_enableTracking)
            {
                UpdateSelectedBox();
            }
            else
            {
                m_selectedBox = null;
                m_hoverBox = null;
            }

            // The old scale passed equals the current one, so only the render mode is re-evaluated
            // for the new box count.
            RefreshScale(m_scaleX, m_scaleY);
            InvalidateVisual(); // OnRender hides the wait cursor.
        }

        /// <summary>
        /// Build the rows of the view, one for each resource or, in part view, each part,
        /// by id in order of first appearance, and hand each shown event with its row to the handler.
        /// </summary>
        static unsafe GanttInfoArray* CreateRowInfos(
            GanttPartEventArray* partEvents,
            GanttResourceEventArray* resourceEvents,
            bool isPartView,
            EventRowHandler handler)
        {
            List<KeyValuePair<string, string>> rows = new List<KeyValuePair<string, string>>();
            // Maps an id to its row index, so each resource or part gets exactly one row.
            Dictionary<int, int> rowOfId = new Dictionary<int, int>();

            for (int i = 0; i < partEvents->m_count; i++)
            {
                GanttPartEvent* e = partEvents->m_items + i;
                int row = isPartView
                    ? GetRow(rows, rowOfId, e->m_partId, e->m_partName, e->m_partPath)
                    : GetRow(rows, rowOfId, e->m_event.m_resourceId, e->m_event.m_resourceName, e->m_event.m_resourcePath);
                // The handler receives the event embedded in the part event, together with its
                // index i in the part array. GetEvent and GetBoxText rely on that index.
                handler(&e->m_event, i, row);
            }

            // Part view shows only part events; resource events get rows only in resource view.
            if (!isPartView)
            {
                for (int i = 0; i < resourceEvents->m_count; i++)
                {
                    GanttEvent* e = resourceEvents->m_items + i;
                    handler(e, i, GetRow(rows, rowOfId, e->m_resourceId, e->m_resourceName, e->m_resourcePath));
                }
            }

            GanttInfoArray* rowInfos = (GanttInfoArray*)MemoryMng.Alloc(sizeof(GanttInfoArray));
            // The managed row list is kept alive by a GCHandle stored in native memory. Both must
            // be freed with RemoveRowInfo and then MemoryMng.Free, as Release and AppendHtmlCode
            // do.
            rowInfos->m_handle = GCHandle.ToIntPtr(GCHandle.Alloc(rows)).ToInt64();
            return rowInfos;
        }

        /// <summary>
        /// Get the row of the id, added with its text and path on first appearance.
        /// </summary>
        static unsafe int GetRow(
            List<KeyValuePair<string, string>> rows,
            Dictionary<int, int> rowOfId,
            int id,
            char* text,
            char* path)
        {
            int row;
            if (!rowOfId.TryGetValue(id, out row))
            {
                // A new row takes the count before the add, so rows are numbered 0..n-1 in order
                // of first appearance.
                row = rows.Count;
                rowOfId.Add(id, row);
                rows.Add(new KeyValuePair<string, string>(Module1.ni(text), Module1.ni(path)));
            }

            return row;
        }

        /// <summary>
        /// Get the rows (text, path) of the row infos.
        /// </summary>
        static unsafe List<KeyValuePair<string, string>> GetRows(GanttInfoArray* rowInfos)
        {
            return (List<KeyValuePair<string, string>>)GCHandle.FromIntPtr(new IntPtr(rowInfos->m_handle)).Target;
        }

        /// <summary>
        /// Free the rows of the row infos.
        /// </summary>
        static void RemoveRowInfo(long handle)
        {
            GCHandle.FromIntPtr(new IntPtr(handle)).Free();
        }

        /// <summary>
        /// Get the earliest and the latest date of all events.
        /// </summary>
        static unsafe void GetDateRange(
            GanttPartEventArray* partEvents,
            GanttResourceEventArray* resourceEvents,
            out double minDate,
            out double maxDate)
        {
            minDate = double.MaxValue;
            maxDate = double.MinValue;

            for (int i = 0; i < partEvents->m_count; i++)
            {
                GanttEvent* e = &partEvents->m_items[i].m_event;
                minDate = Math.Min(minDate, e->m_start);
                // Both start and end count, because an uncompleted event has an end before its
                // start.
                maxDate = Math.Max(maxDate, Math.Max(e->m_start, e->m_end));
            }

            for (int i = 0; i < resourceEvents->m_count; i++)
            {
                GanttEvent* e = resourceEvents->m_items + i;
                minDate = Math.Min(minDate, e->m_start);
                maxDate = Math.Max(maxDate, Math.Max(e->m_start, e->m_end));
            }

            // With no events the range stays at MaxValue > MinValue and becomes 0..0 instead.
            if (minDate > maxDate)
            {
                minDate = 0; // No events.
                maxDate = 0;
            }
        }

        /// <summary>
        /// The end of the event; an event not completed ends at the latest date.
        /// </summary>
        static unsafe double GetEnd(GanttEvent* e, double maxDate)
        {
            // An end before the start marks an event not yet completed.
            return e->m_end < e->m_start ? maxDate : e->m_end;
        }

        /// <summary>
        /// The calendar date of the seconds of simulation time.
        /// </summary>
        static System.DateTime GetDate(double startDate, double seconds)
        {
            // startDate is an OLE Automation date in days; the simulation seconds are added to it.
            return System.DateTime.FromOADate(startDate).AddSeconds(seconds);
        }

        /// <summary>
        /// The brush of a COLORREF (0x00BBGGRR).
        /// </summary>
        static Brush GetBrush(uint color)
        {
            SolidColorBrush brush = new SolidColorBrush(
                Color.FromRgb((byte)color, (byte)(color >> 8), (byte)(color >> 16)));
            // A frozen brush is read-only and can be shared by all boxes.
            brush.Freeze();
            return brush;
        }

        /// <summary>
        /// The text of one event: its part (part events), its resource, start, end and duration.
        /// </summary>
        static unsafe string GetEventText(GanttEvent* e, double startDate, double maxDate)
        {
            StringBuilder text = new StringBuilder();
            if (e->m_type == GanttEventType.PartProcessed)
            {
                // Only PartProcessed events are read as a GanttPartEvent.
                text.AppendLine("Part: " + Module1.ni(((GanttPartEvent*)e)->m_partName));
            }

            double end = GetEnd(e, maxDate);
            text.AppendLine("Resource: " + Module1.ni(e->m_resourceName));
            text.AppendLine("Start: " + GetDate(startDate, e->m_start));
            text.AppendLine("End: " + GetDate(startDate, end));
            text.Append("Duration: " + Module1.lp(end - e->m_start));
            return text.ToString();
        }

        /// <summary>
        /// The event of the box.
        /// </summary>
        unsafe GanttEvent* GetEvent(GanttBox box)
        {
            if (box.EventType == GanttEventType.PartProcessed)
            {
                // DataIndex is meaningful only against the arrays the boxes were built from, which
                // holds until the next TriggerUpdate.
                return &m_partEvents->m_items[box.DataIndex].m_event;
            }

            return m_resourceEvents->m_items + box.DataIndex;
        }

        /// <summary>
        /// Get the count of rows.
        /// </summary>
        public unsafe int GetRowCount()
        {
            return m_pRowInfos == null ? 0 : GetRows(m_pRowInfos).Count;
        }

        /// <summary>
        /// Get the text of the row.
        /// </summary>
        public unsafe string GetRowText(int row)
        {
            return GetRows(m_pRowInfos)[row].Key;
        }

        /// <summary>
        /// Get the path of the row, null where there is no row.
        /// </summary>
        public unsafe string GetRowPath(int row)
        {
            if (row < 0 || row >= GetRowCount())
            {
                return null;
            }

            return GetRows(m_pRowInfos)[row].Value;
        }

        /// <summary>
        /// Get the label of the box: only in full rendering mode, the part name of a part
        /// in resource view, the resource name in part view, as the options say.
        /// </summary>
        public unsafe string GetBoxText(GanttBox box)
        {
            // Labels appear only in full mode and only on part event boxes; resource event boxes
            // never get text.
            if (m_renderMode != RenderMode.Full || box.EventType != GanttEventType.PartProcessed)
            {
                return null;
            }

            GanttPartEvent* e = m_partEvents->m_items + box.DataIndex;
            if (!m_isPartView && m_showPartText)
            {
                return Module1.ni(e->m_partName);
            }

            if (m_isPartView && m_showResourceLabels)
            {
                return Module1.ni(e->m_event.m_resourceName);
            }

            return null;
        }

        /// <summary>
        /// Get the tool tip text of the boxes under the mouse, null for no box.
        /// </summary>
        protected unsafe string GetToolTip(List<GanttBox> boxes)
        {
            if (boxes.Count == 0)
            {
                return null;
            }

            StringBuilder text = new StringBuilder();
            foreach (GanttBox box in boxes)
            {
                if (text.Length > 0)
                {
                    // Overlapping boxes each contribute a block, separated by a blank line.
                    text.AppendLine().AppendLine();
                }

                text.Append(GetEventText(GetEvent(box), m_startDate, m_maxDate));
            }

            return text.ToString();
        }

        /// <summary>
        /// The scale at which the average part event has the initial average width.
        /// </summary>
        unsafe double CalculateInitialScaleX(GanttPartEventArray* partEvents)
        {
            int count = partEvents == null ? 0 : partEvents->m_count;
            double totalDuration = 0;
            for (int i = 0; i < count; i++)
            {
                GanttEvent* e = &partEvents->m_items[i].m_event;
                totalDuration += GetEnd(e, m_maxDate) - e->m_start;
            }

            // With no part events, or a total duration of 0, the default scale avoids a division
            // by zero.
            if (totalDuration <= 0)
            {
                return c_defaultScaleX;
            }

            // Three part events lasting 900 s in total give 60 * 3 / 900 = 0.2, so the average 300
            // s event is 60 units wide.
            return c_initialAverageWidth * count / totalDuration;
        }

        /// <summary>
        /// True, if both events are of the same resource.
        /// </summary>
        static unsafe bool IsSameResource(GanttEvent* e1, GanttEvent* e2)
        {
            return e1->m_resourceId == e2->m_resourceId;
        }

        /// <summary>
        /// True, if both events are of the same part.
        /// </summary>
        static unsafe bool IsSamePart(GanttPartEvent* e1, GanttPartEvent* e2)
        {
            return e1->m_partId == e2->m_partId;
        }

        /// <summary>
        /// Get the context menu of the chart.
        /// </summary>
        protected ContextMenu GetContextMenu()
        {
            ContextMenu menu = new ContextMenu();
            // The ids 1 to 3 are stored in DataContext; OnContextMenuItemClick and
            // UpdateContextMenu switch on them.
            menu.Items.Add(GetContextMenuItem("Update", "F5", 1));
            menu.Items.Add(new Separator());
            menu.Items.Add(GetContextMenuItem("Resource View", null, 2));
            menu.Items.Add(GetContextMenuItem("Part View", null, 3));
            return menu;
        }

        /// <summary>
        /// Update the chart or switch the view.
        /// </summary>
        void OnContextMenuItemClick(object sender, RoutedEventArgs e)
        {
            try
            {
                switch ((int)((MenuItem)sender).DataContext)
                {
                    case 1:
                        TriggerUpdate();
                        break;
                    case 2:
                        m_isPartView = false;
                        TriggerUpdate();
                        break;
                    case 3:
                        m_isPartView = true;
                        TriggerUpdate();
                        break;
                }

                // The check marks are refreshed after every item, including a change of view.
                UpdateContextMenu();
            }
            catch (Exception ex)
            {
                // Exceptions are logged so that none escapes the WPF event handler.
                PlantSimMngdUI.Logger.LogError(ex.Message);
            }
        }

        /// <summary>
        /// Remove the wait cursor shown while the chart is built.
        /// </summary>
        void HideWaitCursor()
        {
            Mouse.OverrideCursor = null;
        }

        /// <summary>
        /// Append the Gantt chart of the data as HTML: a row for each row of the data's view
        /// with its text and its events as boxes, left and width in pixels = seconds * scale.
        /// With bGenTitleAttr each box has its tool tip text as title.
        /// </summary>
        public static unsafe void AppendHtmlCode(ACL_ConcatString* htmlCode, GanttData* data, bool bGenTitleAttr, double scale)
        {
            GanttPartEventArray* partEvents = &data->m_partEvents;
            GanttResourceEventArray* resourceEvents = &data->m_resourceEvents;
            double startDate = data->m_startDate;
            double minDate, maxDate;
            GetDateRange(partEvents, resourceEvents, out minDate, out maxDate);

            CultureInfo invariant = CultureInfo.InvariantCulture;
            List<StringBuilder> rowBoxes = new List<StringBuilder>();
            GanttInfoArray* rowInfos = CreateRowInfos(partEvents, resourceEvents, data->m_isPartView, (e, dataIndex, row) =>
            {
                // GetRow adds rows one at a time and each new row reaches the handler at once, so
                // a new row always equals rowBoxes.Count.
                if (row == rowBoxes.Count)
                {
                    rowBoxes.Add(new StringBuilder());
                }

                uint color = e->m_color;
                StringBuilder box = rowBoxes[row];
                // The invariant culture keeps the decimal point a dot in the CSS. The COLORREF
                // bytes are written out as #RRGGBB.
                box.AppendFormat(invariant,
                    "<div style=\"position:absolute;top:1px;height:16px;left:{0:0.##}px;width:{1:0.##}px;" +
                    "background-color:#{2:X2}{3:X2}{4:X2};border:1px solid black\"",
                    (e->m_start - minDate) * scale,
                    (GetEnd(e, maxDate) - e->m_start) * scale,
                    color & 0xFF, (color >> 8) & 0xFF, (color >> 16) & 0xFF);
                if (bGenTitleAttr)
                {
                    // The tool tip text is HTML-encoded so that quotes and angle brackets cannot
                    // end the title attribute.
                    box.Append(" title=\"" + WebUtility.HtmlEncode(GetEventText(e, startDate, maxDate)) + "\"");
                }
                box.Append("></div>");
            });

            List<KeyValuePair<string, string>> rows = GetRows(rowInfos);
            StringBuilder html = new StringBuilder("<table style=\"border-collapse:collapse\">");
            for (int row = 0; row < rows.Count; row++)
            {
                html.AppendFormat(invariant,
                    "<tr><td>{0}</td><td><div style=\"position:relative;height:20px;width:{1:0.##}px\">{2}</div></td></tr>",
                    WebUtility.HtmlEncode(rows[row].Key),
                    (maxDate - minDate) * scale,
                    rowBoxes[row]);
            }
            html.Append("</table>");

            // The row infos created above are freed here, because no control owns them.
            RemoveRowInfo(rowInfos->m_handle);
            MemoryMng.Free(rowInfos);

            htmlCode->Append(html.ToString());
        }
    }
}
