namespace PlantSimMngdUI
{
    /// <summary>
    /// The library's API for the host: its members are Module1's kv, vz and no.
    /// </summary>
    public struct PlantSimMngdUIAPI
    {
    }

    /// <summary>
    /// The Gantt API for the host: its members are Module1's la, lc, ld, kx and wb.
    /// </summary>
    public struct GanttAPI
    {
    }
}

/// <summary>
/// The Gantt dialog of this library (an MFC dialog in the original), shown in the host's window.
/// </summary>
internal struct CGanttDialog
{
    /// <summary>
    /// The WinForms control that hosts the Gantt chart.
    /// </summary>
    internal Microsoft.VisualC.MFC.bz m_hostControl;

    /// <summary>
    /// The gcroot of the Gantt chart, 0 before first use.
    /// </summary>
    internal ca m_ganttControl;
}
