// Stand-in for MFC's CWinFormsControl<HostControl> (bz), the member of the Gantt dialog that
// keeps the dialog's HostControl. Like MFC's CreateManagedControl it creates the control on
// first use; the control is kept as the GCHandle of a gcroot.
using System;
using System.Runtime.InteropServices;

namespace Microsoft.VisualC.MFC
{
	/// <summary>
	/// CWinFormsControl&lt;HostControl&gt;.
	/// </summary>
	internal struct bz
	{
		/// <summary>
		/// The GCHandle of the HostControl, 0 before first use.
		/// </summary>
		long m_control;

		/// <summary>
		/// Get the HostControl, created on first use.
		/// </summary>
		internal PlantSimMngdUI.HostControl GetControl()
		{
			// MFC's GetControl only returns the control; this stub creates it.
			if (m_control == 0L)
			{
				GCHandle handle = GCHandle.Alloc(new PlantSimMngdUI.HostControl());
				m_control = GCHandle.ToIntPtr(handle).ToInt64();
			}
			return (PlantSimMngdUI.HostControl)GCHandle.FromIntPtr(new IntPtr(m_control)).Target;
		}
	}
}
