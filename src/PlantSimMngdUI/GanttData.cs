namespace PlantSimMngdUI
{
    /// <summary>
    /// The type of a Gantt event.
    /// </summary>
    public enum GanttEventType
    {
        Stoppage,
        PartProcessed
    }

    /// <summary>
    /// An event of a resource, filled by the host.
    /// </summary>
    public unsafe struct GanttEvent
    {
        /// <summary>
        /// The host fills these structs, so field order and types must match its layout. Reordering
        /// or resizing a field shifts every later one.
        /// </summary>
        public GanttEventType m_type;

        /// <summary>
        /// Start and end in seconds of simulation time.
        /// The end is below the start while the event is not completed.
        /// </summary>
        public double m_start;
        public double m_end;

        /// <summary>
        /// The fill color as COLORREF (0x00BBGGRR).
        /// </summary>
        public uint m_color;

        public int m_resourceId;
        public char* m_resourceName;
        public char* m_resourcePath;
    }

    /// <summary>
    /// A part processed on a resource, filled by the host.
    /// </summary>
    public unsafe struct GanttPartEvent
    {
        /// <summary>
        /// This is the first field, so a GanttPartEvent starts with a complete GanttEvent and the
        /// part fields follow it.
        /// </summary>
        public GanttEvent m_event;
        public int m_partId;
        public char* m_partName;
        public char* m_partPath;
    }

    /// <summary>
    /// The part events, filled by the host.
    /// </summary>
    public unsafe struct GanttPartEventArray
    {
        public GanttPartEvent* m_items;
        /// <summary>
        /// Number of elements at m_items; with a count of zero, no element may be read.
        /// </summary>
        public int m_count;
    }

    /// <summary>
    /// The resource events, filled by the host.
    /// </summary>
    public unsafe struct GanttResourceEventArray
    {
        public GanttEvent* m_items;
        public int m_count;
    }

    /// <summary>
    /// The data of a Gantt chart, filled by the host.
    /// </summary>
    public struct GanttData
    {
        /// <summary>
        /// The OLE date of simulation time 0.
        /// </summary>
        public double m_startDate;

        public GanttPartEventArray m_partEvents;
        public GanttResourceEventArray m_resourceEvents;

        public bool m_isPartView;
        public bool m_showResourceLabels;
        public bool m_showPartText;
        public bool m_enableTracking;
    }

    /// <summary>
    /// The display information of the rows: a native block that holds
    /// the GCHandle of the managed list of the rows (text, path).
    /// </summary>
    struct GanttInfoArray
    {
        /// <summary>
        /// Holds a GCHandle as a 64-bit integer, which fits its IntPtr in both 32- and 64-bit
        /// processes.
        /// </summary>
        public long m_handle;
    }
}
