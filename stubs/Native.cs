// Stand-ins for the native types of Win32, MFC, BCGSoft, ATL and the C++ runtime that
// Module1 and CWin32Window use only through pointers. In the original mixed-mode assembly
// these are the real native classes; here they are empty structs, except the gcroot cells
// (ca, cg, z, bh) whose first bytes Module1 reads as a GCHandle or a pointer.
using System.Runtime.InteropServices;

internal struct CWnd { }
internal struct CDC { }
internal struct CFont { }
internal struct CGdiObject { }
internal struct CObject { }
internal struct CDataExchange { }
internal struct AFX_MSGMAP { }
internal struct AFX_MAINTAIN_STATE2 { }
internal struct AFX_MODULE_STATE { }
internal struct COccManager { }
internal struct CControlCreationInfo { }
internal struct CBCGPFrameWnd { }
public struct HWND__ { }
internal struct HDC__ { }
internal struct HFONT__ { }
internal struct HBRUSH__ { }
internal struct HICON__ { }
internal struct HINSTANCE__ { }
internal struct tagRECT { }
internal struct tagSIZE { }
internal struct tagPOINT { }
internal struct _RTL_CRITICAL_SECTION { }
internal struct _EXCEPTION_POINTERS { }
internal struct _s__ThrowInfo { }
internal struct PostRawDllMain { }

/// <summary>
/// gcroot&lt;GanttControl^&gt;: the GCHandle of the dialog's Gantt control as one long.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ca { }

/// <summary>
/// gcroot&lt;String^&gt;: the GCHandle of a string as one long.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct cg { }

/// <summary>
/// gcroot&lt;CWinFormsEventsHelper^&gt;: the GCHandle of the helper as one long.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct z { }

/// <summary>
/// A native cell that holds one pointer.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct bh { }

namespace ATL
{
	internal struct az { }
	internal struct bu { }
	internal struct CAtlComModule { }
}

namespace d
{
	internal struct __clr_placement_new_t { }
}

namespace Microsoft.VisualC.MFC
{
	/// <summary>
	/// MFC's helper that forwards the events of a Windows Forms control.
	/// </summary>
	internal class CWinFormsEventsHelper { }
}
