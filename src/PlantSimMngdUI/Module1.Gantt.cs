internal partial class Module1
{
	/// <summary>
	/// The one GanttAPI instance.
	/// </summary>
	static unsafe PlantSimMngdUI.GanttAPI* m_ganttAPI;

	/// <summary>
	/// The message map of the Gantt dialog.
	/// </summary>
	static unsafe AFX_MSGMAP* m_messageMap;

	internal static unsafe PlantSimMngdUI.GanttAPI* ky()
	{
		if (m_ganttAPI == null)
		{
			m_ganttAPI = (PlantSimMngdUI.GanttAPI*)MemoryMng.Alloc(sizeof(PlantSimMngdUI.GanttAPI));
		}
		return m_ganttAPI;
	}

	internal static unsafe AFX_MSGMAP* mr()
	{
		if (m_messageMap == null)
		{
			m_messageMap = (AFX_MSGMAP*)MemoryMng.Alloc(sizeof(AFX_MSGMAP));
		}
		return m_messageMap;
	}

	/// <summary>
	/// Update the Gantt dialog with the data: on first use create the Gantt control
	/// and host it in the dialog's HostControl.
	/// </summary>
	internal static unsafe void mn(CGanttDialog* c, PlantSimMngdUI.GanttData* data, bool forceUpdate, bool setFocus)
	{
		ca* gantt = &c->m_ganttControl;
		if (*(long*)gantt == 0L)
		{
			na(gantt);
			my(gantt, new PlantSimMngdUI.GanttControl());
			c->m_hostControl.GetControl().SetClientControl(mw(gantt));
		}

		PlantSimMngdUI.GanttControl control = mw(gantt);
		control.SetData(data, forceUpdate);
		if (setFocus)
		{
			control.FocusChart();
		}
	}
}
