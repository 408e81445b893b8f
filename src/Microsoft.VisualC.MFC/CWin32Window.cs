using System;
using System.Windows.Forms;

namespace Microsoft.VisualC.MFC
{
	/// <summary>
	/// class CWin32Window.
	/// Wraps a native window handle as an IWin32Window.
	/// </summary>
	public class CWin32Window : IWin32Window
	{
		/// <summary>
		/// Windows HWND handle.
		/// </summary>	
		unsafe HWND__* m_hWnd;
		
		public unsafe CWin32Window(HWND__ *hWnd)
		{
			// Stores the pointer as given and never destroys the window, so its owner must keep it
			// alive.
			m_hWnd = hWnd;
		}

		/// <summary>
		/// Windows HWND handle.
		/// </summary>
		public virtual unsafe IntPtr Handle
		{
			get
			{
				// A null handle becomes IntPtr.Zero.
				return new IntPtr( m_hWnd );
			}
		}
	}
}
