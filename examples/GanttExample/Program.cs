/*
 * Builds a small Gantt data set in unmanaged memory, optionally writes its HTML rendering to the
 * file named by the first argument, then shows the same data in a GanttControl inside a WPF
 * window. Alloc and Text back every pointer, and no call here releases them, so the data stays
 * valid while the window runs.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using PlantSimMngdUI;

namespace GanttExample
{
    /// <summary>
    /// Plays the host's part: fills a GanttData in native memory, shows it in a GanttControl
    /// and writes the chart's HTML to the file named on the command line.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// WPF needs an STA thread to create the Window and Application.
        /// </summary>
        [STAThread]
        static unsafe int Main(string[] args)
        {
            // Allocated once and shared: the lathe strings are pointed to by three part events.
            char* lathe = Text("Lathe"), lathePath = Text(".Models.Frame.Lathe");
            char* drill = Text("Drill"), drillPath = Text(".Models.Frame.Drill");

            // AllocHGlobal does not zero memory, so each of the four slots is filled by SetPart
            // before use.
            GanttPartEvent* partEvents = (GanttPartEvent*)Alloc(4 * sizeof(GanttPartEvent));
            // Housing runs on the lathe (resource 1) from 0 to 600, then on the drill (resource 2)
            // from 600 to 1500.
            SetPart(partEvents + 0, 11, "Housing", 0, 600, 0x0050C050, 1, lathe, lathePath);
            SetPart(partEvents + 1, 11, "Housing", 600, 1500, 0x0050C050, 2, drill, drillPath);
            SetPart(partEvents + 2, 12, "Shaft", 600, 1400, 0x00E0A040, 1, lathe, lathePath);
            SetPart(partEvents + 3, 13, "Cover", 1400, -1, 0x0040A0F0, 1, lathe, lathePath); // still running

            GanttEvent* stoppage = (GanttEvent*)Alloc(sizeof(GanttEvent));
            // The drill stoppage starts at 1500, right where Housing's drill run ends.
            SetEvent(stoppage, GanttEventType.Stoppage, 1500, 2100, 0x000000FF, 2, drill, drillPath);

            GanttData* data = (GanttData*)Alloc(sizeof(GanttData));
            // Stored as an OLE Automation date, a day count with the time of day as its fraction.
            data->m_startDate = new DateTime(2026, 1, 5, 6, 0, 0).ToOADate();
            data->m_partEvents.m_items = partEvents;
            // Each count must match the number of elements allocated above.
            data->m_partEvents.m_count = 4;
            data->m_resourceEvents.m_items = stoppage;
            data->m_resourceEvents.m_count = 1;
            data->m_isPartView = false;
            data->m_showResourceLabels = true;
            data->m_showPartText = true;
            data->m_enableTracking = true;

            if (args.Length > 0)
            {
                ACL_ConcatString html = new ACL_ConcatString();
                GanttControl.AppendHtmlCode(&html, data, true, 0.5);
                File.WriteAllText(args[0], "<html><body>" + html.ToString() + "</body></html>");
            }

            GanttControl gantt = new GanttControl();
            gantt.SetData(data, false);

            Window window = new Window();
            window.Title = "Gantt chart";
            window.Width = 900;
            window.Height = 300;
            window.Content = gantt;
            // Run blocks until the window closes and its result becomes the exit code.
            return new Application().Run(window);
        }

        static unsafe void* Alloc(int size)
        {
            return Marshal.AllocHGlobal(size).ToPointer();
        }

        static unsafe char* Text(string text)
        {
            // The string is copied as null-terminated UTF-16.
            return (char*)Marshal.StringToHGlobalUni(text).ToPointer();
        }

        static unsafe void SetEvent(GanttEvent* e, GanttEventType type, double start, double end, uint color, int resourceId, char* resourceName, char* resourcePath)
        {
            e->m_type = type;
            e->m_start = start;
            e->m_end = end;
            e->m_color = color;
            e->m_resourceId = resourceId;
            e->m_resourceName = resourceName;
            e->m_resourcePath = resourcePath;
        }

        static unsafe void SetPart(GanttPartEvent* e, int partId, string partName, double start, double end, uint color, int resourceId, char* resourceName, char* resourcePath)
        {
            SetEvent(&e->m_event, GanttEventType.PartProcessed, start, end, color, resourceId, resourceName, resourcePath);
            e->m_partId = partId;
            e->m_partName = Text(partName);
            // The path is built from the name, e.g. "Shaft" gives ".MUs.Shaft"; each call
            // allocates fresh copies.
            e->m_partPath = Text(".MUs." + partName);
        }
    }
}
