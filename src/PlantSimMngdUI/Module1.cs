internal partial class Module1
{
	/// <summary>
	/// jo is a one-shot guard: pg swaps it from 0 to 1 with Interlocked.Exchange, so only one
	/// caller runs the unload teardown. op puts it back to 0, which lets pg run again.
	/// FixedAddressValueType pins the static at one address for its whole lifetime, so native code
	/// can keep a pointer to it.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static int jo;

	/// <summary>
	/// op and the other small resetters below put this field back to ProgressNotStarted.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static b.Progress jq;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static b.Progress js;

	/// <summary>
	/// pg tears anything down only while jx is nonzero. oo sets it back to 0, and after that pg
	/// does nothing.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static int jx;

	/// <summary>
	/// oq resets this flag to false. No other shown code reads it.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static bool jz;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static b.Progress ka;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static b.Progress kc;

	/// <summary>
	/// End cursor of the domain exit list. _initatexit_app_domain sets it equal to the begin
	/// pointer, so a freshly set-up list has no entries.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Raw GCHandle value, or null when none is held. pp turns it back into a boxed GCHandle only
	/// when it is non-null, and pq clears it before passing a new value to pr.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static unsafe void* kp;

	/// <summary>
	/// Nesting count for the shared lock object. pv raises it, and pw lowers it and calls pt when
	/// it drops back to 0.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static int kq;

	/// <summary>
	/// Capacity of the domain exit list in entries. It is set to 32 because the 256-byte block
	/// holds 32 eight-byte function pointers.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static ulong __exit_list_size_app_domain;

	/// <summary>
	/// Start of the domain exit list. It is kept in EncodePointer form, so any reader must first
	/// pass it through DecodePointer.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// Windows API that undoes EncodePointer. Running an encoded value through it gives back the
	/// original address.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	[System.Security.SecurityCritical]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* DecodePointer(void* _Ptr);

	/// <summary>
	/// Windows API that scrambles a pointer with a per-process secret. Both _initatexit methods use
	/// it to store where their exit list starts.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	[System.Security.SecurityCritical]
	public static extern unsafe void* EncodePointer(void* _Ptr);

	/// <summary>
	/// This import and the others that load from c_nativeModule use Cdecl and SetLastError, so
	/// Marshal.GetLastWin32Error reads the native error code right after each call. qf is called
	/// from la when setFocus is true.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CWnd* qf(CWnd* p0);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int qg(CWnd* p0, int p1);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void* p0);

	/// <summary>
	/// MFC helper that raises a native invalid-argument exception. Its native signature returns no
	/// value.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void AfxThrowInvalidArgException();

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* qh(ulong p0);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* @new(ulong p0);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void qi(void* p0, ulong p1);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void* p0, ulong p1);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void qj(ObjLink* p0);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe DateTime* qk(DateTime* p0, double p1);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ql(DateTime* p0);

	/// <summary>
	/// Win32 text measurement: it reports how many characters of p1 fit within the extent p3, and
	/// the pixel offsets of each character.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetTextExtentExPointW(HDC__* p0, char* p1, int p2, int p3, int* p4, int* p5, tagSIZE* p6);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe char* qm(sbyte* p0);

	/// <summary>
	/// Win32 SelectObject: puts a GDI object into the device context and returns the object it
	/// replaced. Callers select that return value back in when they are done.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* SelectObject(HDC__* p0, void* p1);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int qn(CGdiObject* p0, void* p1);

	/// <summary>
	/// Win32 font creation. The returned handle is owned by the caller until it is given to a GDI
	/// wrapper. lz passes it on to qn right away.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe HFONT__* CreateFontW(int p0, int p1, int p2, int p3, int p4, uint p5, uint p6, uint p7, uint p8, uint p9, uint p10, uint p11, uint p12, char* p13);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int qo(CGdiObject* p0);

	/// <summary>
	/// MFC message box. The return value is the ID of the button the user pressed.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int AfxMessageBox(char* p0, uint p1, uint p2);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe char* qq(ATL.bu* p0);

	/// <summary>
	/// Win32 MulDiv: multiplies p0 by p1 with a 64-bit intermediate, then divides by p2 and rounds.
	/// It returns -1 when p2 is 0 or the result overflows.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern int MulDiv(int p0, int p1, int p2);

	/// <summary>
	/// Win32 GetDeviceCaps: returns the device attribute selected by index p1, for example logical
	/// pixels per inch.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetDeviceCaps(HDC__* p0, int p1);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int qr(CDC* p0, HDC__* p1);

	/// <summary>
	/// Win32 call that creates a memory device context matching p0. A null p0 makes it match the
	/// screen.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe HDC__* CreateCompatibleDC(HDC__* p0);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void qs(CDC* p0);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CDC* qt(CDC* p0);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* qu(char* p0);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int qv(ACL_StringVector* p0, sbyte* p1);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void qw(ACL_StringVector* p0);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ACL_StringVector* qx(ACL_StringVector* p0, int p1);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void qy(AFX_MAINTAIN_STATE2* p0);

	/// <summary>
	/// MFC: returns the module state for the module whose code makes this call. qz takes it as its
	/// second argument.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe AFX_MODULE_STATE* AfxGetStaticModuleState();

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe AFX_MAINTAIN_STATE2* qz(AFX_MAINTAIN_STATE2* p0, AFX_MODULE_STATE* p1);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ra(void* p0);

	/// <summary>
	/// Picks black or white text for a background colour in the Win32 COLORREF layout: red in the
	/// low byte, then green, then blue, with the top byte ignored. Luminance uses the Rec. 601
	/// weights 0.299, 0.587 and 0.114. Pure red 0x0000FF gives 76.2, which is below 128, so white
	/// 0xFFFFFF comes back. Yellow 0x00FFFF gives 76.2 + 149.7 = 225.9, so black 0 comes back.
	/// </summary>
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static uint GetBlackOrWhiteMaxContrast(uint p0)
	{
		double luminance = 0.299 * (p0 & 0xFF) + 0.587 * ((p0 >> 8) & 0xFF) + 0.114 * ((p0 >> 16) & 0xFF);
		// Exactly 128.0 counts as light, so a mid-grey of 0x808080 gets black text.
		return luminance < 128.0 ? 0xFFFFFFu : 0x000000u;
	}

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void rb(DateTime* p0, char* p1, ulong p2);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void rc(PhysDate.dtStruct* p0, double* p1);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern int __CxxQueryExceptionSize();

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxDetectRethrow(void* p0);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	/// <summary>
	/// CRT call that writes the text form of p0 in radix p2 into buffer p1 and returns p1. The
	/// buffer must hold every digit, the sign and the terminator.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* itoa(int p0, sbyte* p1, int p2);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PhysDate.dtStruct* rd(double p0);

	/// <summary>
	/// Unsigned version of itoa. Radix 16 turns 255 into "ff".
	/// </summary>
	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* ultoa(uint p0, sbyte* p1, int p2);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void re(ATL.az* p0);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.az* rf(ATL.az* p0);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void rg(ACL_LConcatString* p0);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void rg(ACL_LConcatString* p0, uint p1);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void rh(ACL_LConcatString* p0, uint p1);

	/// <summary>
	/// CRT realloc: returns a block of p1 bytes that holds the old contents, possibly at a new
	/// address. On failure it returns null and leaves the old block valid.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* realloc(void* p0, ulong p1);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void le(ACL_ConcatString* p0, ACL_LConcatString* p1);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* ri(ulong p0);

	/// <summary>
	/// Same contract as itoa, under the CRT's underscore-prefixed name.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* _itoa(int p0, sbyte* p1, int p2);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* rj(void* p0, ulong p1);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void rk(void* p0);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int rl(CWnd* p0, CControlCreationInfo* p1, uint p2, tagPOINT* p3, tagSIZE* p4, CWnd* p5, uint p6);

	/// <summary>
	/// MFC entry point that prepares the managed side of an MFC module before managed code is used.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void AfxmEnsureManagedInitialization();

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CWnd* rm(CWnd* p0);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void rn(CBCGPFrameWnd* p0);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int ro(CWnd* p0, CWnd* p1, int p2, int p3, int p4, int p5, uint p6);

	/// <summary>
	/// Win32 check that returns nonzero only if the window and all of its parents have the visible
	/// style.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int IsWindowVisible(HWND__* p0);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void rp(CBCGPFrameWnd* p0, uint p1, int p2, int p3);

	/// <summary>
	/// Win32 call that fills p1 with the client area. Left and top are always 0, so right and
	/// bottom are the width and height.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetClientRect(HWND__* p0, tagRECT* p1);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void rq(CWnd* p0, int p1, int p2, int p3, int p4, int p5);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void rr(CWnd* p0, CWnd* p1);

	/// <summary>
	/// Win32 check that returns nonzero when the rectangle's width or height is zero or negative.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int IsRectEmpty(tagRECT* p0);

	/// <summary>
	/// Win32 SendMessageW: blocks until the target window's procedure has handled the message, then
	/// returns that procedure's result.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe long SendMessageW(HWND__* p0, uint p1, ulong p2, long p3);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void rs(CWnd* p0, char* p1);

	/// <summary>
	/// Win32 call that returns a brush owned by the system for colour index p0. It must not be
	/// deleted.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe HBRUSH__* GetSysColorBrush(int p0);

	/// <summary>
	/// MFC call that registers a window class for this style, cursor, background and icon, and
	/// returns its name in a buffer that MFC owns.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe char* AfxRegisterWndClass(uint p0, HICON__* p1, HBRUSH__* p2, HICON__* p3);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CopyRect(tagRECT* p0, tagRECT* p1);

	/// <summary>
	/// Win32 call that frees an icon handle. It returns zero on failure.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int DestroyIcon(HICON__* p0);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void rt(CBCGPFrameWnd* p0, int p1);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ru(CBCGPFrameWnd* p0);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CBCGPFrameWnd* rv(CBCGPFrameWnd* p0);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CControlCreationInfo* rw(CControlCreationInfo* p0);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void rx(CWnd* p0);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int ry(ATL.az* p0, uint p1);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CWnd* rz(HWND__* p0);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void sa(ATL.bu* p0, char* p1);

	/// <summary>
	/// MFC call that switches on hosting of ActiveX controls, using the given control-container
	/// manager.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void AfxEnableControlContainer(COccManager* p0);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe AFX_MODULE_STATE* AfxGetModuleState();

	/// <summary>
	/// MFC wrapper around LoadLibraryEx. It returns null when the library cannot be loaded.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe HINSTANCE__* AfxLoadLibraryEx(char* p0, void* p1, uint p2);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.az* rf(ATL.az* p0, ATL.az* p1);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int sb(_RTL_CRITICAL_SECTION* p0, uint p1, uint p2);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void sc(ATL.CAtlComModule* p0);

	/// <summary>
	/// CRT free. Passing null is allowed and does nothing.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void free(void* p0);

	/// <summary>
	/// Win32 LocalFree. It returns null on success and the original handle on failure.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* LocalFree(void* p0);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void qi(void* p0);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern int AfxIsModuleDll();

	/// <summary>
	/// InternalDllMain and RawDllMain both take the usual DllMain arguments: module handle, reason
	/// code and reserved pointer.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int InternalDllMain(HINSTANCE__* p0, uint p1, void* p2);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe HINSTANCE__* AfxGetInstanceHandleHelper();

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int RawDllMain(HINSTANCE__* p0, uint p1, void* p2);

	/// <summary>
	/// The four _Init_thread_ imports are the CRT hooks that guard thread-safe initialization of
	/// function-local statics.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void _Init_thread_wait(uint p0);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void _Init_thread_notify();

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void _Init_thread_unlock();

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void _Init_thread_lock();

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void** __current_exception_context();

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void terminate();

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void** __current_exception();

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* _getFiberPtrId();

	/// <summary>
	/// CRT _cexit: runs registered exit handlers and flushes streams without ending the process. pe
	/// relies on this.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void _cexit();

	/// <summary>
	/// Win32 Sleep: suspends the calling thread for at least p0 milliseconds.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void Sleep(uint p0);

	/// <summary>
	/// CRT abort: ends the process abnormally, and normal exit handlers do not run.
	/// </summary>
	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void abort();

	[System.Runtime.InteropServices.DllImport(c_nativeModule, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void __security_init_cookie();

	/// <summary>
	/// Returns c as it is and never reads A_0, so nothing is copied from the second pointer. vz, kx
	/// and wb work the same way.
	/// </summary>
	internal static unsafe PlantSimMngdUI.PlantSimMngdUIAPI* kv(PlantSimMngdUI.PlantSimMngdUIAPI* c, PlantSimMngdUI.PlantSimMngdUIAPI* A_0)
	{
		return c;
	}

	internal static unsafe PlantSimMngdUI.PlantSimMngdUIAPI* vz(PlantSimMngdUI.PlantSimMngdUIAPI* c, PlantSimMngdUI.PlantSimMngdUIAPI* A_0)
	{
		return c;
	}

	internal static unsafe PlantSimMngdUI.GanttAPI* kx(PlantSimMngdUI.GanttAPI* c, PlantSimMngdUI.GanttAPI* A_0)
	{
		return c;
	}

	internal static unsafe PlantSimMngdUI.GanttAPI* wb(PlantSimMngdUI.GanttAPI* c, PlantSimMngdUI.GanttAPI* A_0)
	{
		return c;
	}

	/// <summary>
	/// Hands the work to mn, with pDlg reinterpreted as CGanttDialog*, so the caller must pass a
	/// pointer to that dialog type. c is never read.
	/// </summary>
	internal static unsafe void la(PlantSimMngdUI.GanttAPI* c, CWnd* pDlg, PlantSimMngdUI.GanttData* data, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool forceUpdate, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool setFocus)
	{
		// qf on the dialog runs before mn only when focus is requested, and setFocus is still
		// passed on to mn.
		if (setFocus)
		{
			qf(pDlg);
		}
		mn((CGanttDialog*)pDlg, data, forceUpdate, setFocus);
	}

	/// <summary>
	/// A static forwarder. c is ignored, and htmlCode, data, the title-attribute flag and scale all
	/// go straight to GanttControl.AppendHtmlCode.
	/// </summary>
	internal static unsafe void lc(PlantSimMngdUI.GanttAPI* c, ACL_ConcatString* htmlCode, PlantSimMngdUI.GanttData* data, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bGenTitleAttr, double scale)
	{
		PlantSimMngdUI.GanttControl.AppendHtmlCode(htmlCode, data, bGenTitleAttr, scale);
	}

	/// <summary>
	/// Releases p through the single-argument delete import. The caller must not use p afterwards.
	/// </summary>
	internal static unsafe void ld(void* p)
	{
		delete(p);
	}

	/// <summary>
	/// Formats a duration in seconds as H:MM:SS, M:SS or plain seconds, after rounding to the
	/// nearest whole second. For example, 3725.4 becomes 3725 s, which is 62 min 5 s, which is 1 h
	/// 2 min 5 s, so the result is "1:02:05". 75 gives "1:15" and 42.6 gives "43".
	/// </summary>
	internal static string lp(double duration)
	{
		// Adding 0.5 and then truncating rounds halves up for positive values. A small negative
		// such as -0.7 becomes -0.2, which truncates to 0.
		int totalSeconds = (int)(duration + 0.5);
		int totalMinutes = totalSeconds / 60;
		int seconds = totalSeconds - totalMinutes * 60;
		// Hours do not wrap into days, so 90000 s becomes "25:00:00".
		int hours = totalMinutes / 60;
		int minutes = totalMinutes - hours * 60;
		// The hour form is used as soon as one full hour is present, and minutes and seconds are
		// then zero-padded to two digits.
		if (hours > 0)
		{
			return string.Format("{0:0}:{1:00}:{2:00}", hours, minutes, seconds);
		}
		// Below one hour, only the seconds are padded: 65 s gives "1:05", not "01:05".
		if (minutes > 0)
		{
			return string.Format("{0:0}:{1:00}", minutes, seconds);
		}
		// Below one minute it is a bare number with no colon: 9 gives "9".
		return seconds.ToString();
	}

	/// <summary>
	/// Reads the first pointer-sized field of c and passes that pointer to rk. The object at c must
	/// therefore start with a valid pointer.
	/// </summary>
	internal static unsafe void lv(bh* c)
	{
		rk(*(void**)c);
	}

	/// <summary>
	/// Builds a native font through CreateFontW and hands the new handle to qn, together with c
	/// viewed as a CGdiObject. The byte parameters widen into the unsigned slots of the import. If
	/// CreateFontW fails, its null handle goes to qn as it is, and qn's result is returned.
	/// </summary>
	internal static unsafe int lz(CFont* c, int nHeight, int nWidth, int nEscapement, int nOrientation, int nWeight, byte bItalic, byte bUnderline, byte cStrikeOut, byte nCharSet, byte nOutPrecision, byte nClipPrecision, byte nQuality, byte nPitchAndFamily, char* lpszFacename)
	{
		return qn((CGdiObject*)c, (void*)CreateFontW(nHeight, nWidth, nEscapement, nOrientation, nWeight, bItalic, bUnderline, cStrikeOut, nCharSet, nOutPrecision, nClipPrecision, nQuality, nPitchAndFamily, lpszFacename));
	}

	/// <summary>
	/// Does nothing with c.
	/// </summary>
	internal static unsafe void mb(CObject* c)
	{
	}

	/// <summary>
	/// Returns 0 for every call and has no side effects.
	/// </summary>
	internal static int _AfxInitManaged()
	{
		return 0;
	}

	/// <summary>
	/// Reinterprets c as a CWnd* and passes it to rx.
	/// </summary>
	internal static unsafe void mk(Microsoft.VisualC.MFC.bz* c)
	{
		rx((CWnd*)c);
	}

	/// <summary>
	/// Empty, so no dialog data exchange happens for any pDX.
	/// </summary>
	internal static unsafe void mo(CGanttDialog* c, CDataExchange* pDX)
	{
	}

	/// <summary>
	/// Ignores the dialog pointer and returns mr()'s map, so every instance shares the same one.
	/// </summary>
	internal static unsafe AFX_MSGMAP* mq(CGanttDialog* c)
	{
		return mr();
	}

	/// <summary>
	/// Returns 1 for any device context and never touches pDC.
	/// </summary>
	internal static unsafe int ms(CGanttDialog* c, CDC* pDC)
	{
		return 1;
	}

	/// <summary>
	/// The first eight bytes at c hold a GCHandle created by na. This reads that handle and casts
	/// its target to GanttControl. A zero slot, as left by mz, makes the GCHandle conversion throw
	/// InvalidOperationException. A null target gives null, and a target of another type throws
	/// InvalidCastException. mx is identical.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe PlantSimMngdUI.GanttControl mw(ca* c)
	{
		System.IntPtr handlePtr = new System.IntPtr(*(long*)c);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
		return (PlantSimMngdUI.GanttControl)handle.Target;
	}

	[System.Security.SecuritySafeCritical]
	internal static unsafe PlantSimMngdUI.GanttControl mx(ca* c)
	{
		System.IntPtr handlePtr = new System.IntPtr(*(long*)c);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
		return (PlantSimMngdUI.GanttControl)handle.Target;
	}

	/// <summary>
	/// Swaps the object behind the stored handle. GCHandle is only an index into the runtime's
	/// handle table, so setting Target on this local copy still updates the handle the slot refers
	/// to. Returns c so calls can be chained.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe ca* my(ca* c, PlantSimMngdUI.GanttControl t)
	{
		System.IntPtr handlePtr = new System.IntPtr(*(long*)c);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
		handle.Target = t;
		return c;
	}

	/// <summary>
	/// Frees the handle and zeroes the slot, ending the na to my to mw sequence. A second call
	/// would try to convert a zero slot and throw.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe void mz(ca* c)
	{
		System.IntPtr handlePtr = new System.IntPtr(*(long*)c);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
		handle.Free();
		*(long*)c = 0L;
	}

	/// <summary>
	/// Allocates a normal-strength handle with a null target and writes its raw value into the
	/// first field of c. my can then fill it in, and mz must eventually free it.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe ca* na(ca* c)
	{
		System.IntPtr handlePtr = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
		*(void**)c = handlePtr.ToPointer();
		return c;
	}

	/// <summary>
	/// The same slot pattern as mw, but the target is a CWinFormsEventsHelper read through a z*. nc
	/// is identical.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe Microsoft.VisualC.MFC.CWinFormsEventsHelper nb(z* c)
	{
		System.IntPtr handlePtr = new System.IntPtr(*(long*)c);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
		return (Microsoft.VisualC.MFC.CWinFormsEventsHelper)handle.Target;
	}

	[System.Security.SecuritySafeCritical]
	internal static unsafe Microsoft.VisualC.MFC.CWinFormsEventsHelper nc(z* c)
	{
		System.IntPtr handlePtr = new System.IntPtr(*(long*)c);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
		return (Microsoft.VisualC.MFC.CWinFormsEventsHelper)handle.Target;
	}

	/// <summary>
	/// Reads wstr as a null-terminated UTF-16 string. A null pointer gives a null string, not an
	/// empty one.
	/// </summary>
	internal static unsafe string ni(char* wstr)
	{
		System.IntPtr pointer = new System.IntPtr(wstr);
		return System.Runtime.InteropServices.Marshal.PtrToStringUni(pointer);
	}

	/// <summary>
	/// The char* returned by qm for str is read as null-terminated UTF-16. qm's result therefore
	/// has to be a wide string, not the original narrow bytes.
	/// </summary>
	internal static unsafe string nj(sbyte* str)
	{
		System.IntPtr pointer = new System.IntPtr(qm(str));
		return System.Runtime.InteropServices.Marshal.PtrToStringUni(pointer);
	}

	/// <summary>
	/// c is ignored, and whatever ky returns is passed back.
	/// </summary>
	internal static unsafe PlantSimMngdUI.GanttAPI* no(PlantSimMngdUI.PlantSimMngdUIAPI* c)
	{
		return ky();
	}

	/// <summary>
	/// Does nothing; neither pointer is released.
	/// </summary>
	internal static unsafe void delete(void* A_0, void* A_1, d.__clr_placement_new_t A_2)
	{
	}

	/// <summary>
	/// Registers nq with _atexit_m so it runs when that exit list is processed.
	/// </summary>
	internal static unsafe void np()
	{
		_atexit_m(&nq);
	}

	/// <summary>
	/// Calls RawDllMain with no instance handle and reason 1, the DllMain process-attach code, then
	/// returns c unchanged. nz sends reason 0, the process-detach code.
	/// </summary>
	internal static unsafe PostRawDllMain* nx(PostRawDllMain* c)
	{
		RawDllMain((HINSTANCE__*)null, 1u, null);
		return c;
	}

	internal static unsafe void nz()
	{
		RawDllMain((HINSTANCE__*)null, 0u, null);
	}

	/// <summary>
	/// Never returns normally. It throws, carrying both the first failure and the one that followed
	/// it.
	/// </summary>
	internal static void ob(System.Exception innerException, System.Exception nestedException)
	{
		throw new b.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	/// <summary>
	/// Always throws a ModuleLoadException. The overload below also attaches the inner exception.
	/// </summary>
	internal static void oc(string errorMessage)
	{
		throw new b.ModuleLoadException(errorMessage);
	}

	internal static void oc(string errorMessage, System.Exception innerException)
	{
		throw new b.ModuleLoadException(errorMessage, innerException);
	}

	/// <summary>
	/// Adds handler to the list kept by the ModuleUninitializer singleton. pb registers pg this
	/// way.
	/// </summary>
	internal static void od(System.EventHandler handler)
	{
		b.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code()
	{
		// Returns false while the stored reason is 0 or 1, and true for any larger value.
		return __scrt_native_dllmain_reason > 1;
	}

	[System.Security.SecuritySafeCritical]
	internal static unsafe int oh(void* cookie)
	{
		// Returns 0 whatever cookie is, after a KeepAlive on a boxed constant.
		System.GC.KeepAlive(int.MaxValue);
		return 0;
	}

	[System.Security.SecuritySafeCritical]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool ok()
	{
		// oi is always evaluated first. oj, kb and the startup-state check are reached only when
		// the first clause is false, because || and && short-circuit.
		return (oi() && !jv) || (oj() && !kb && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized);
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool ol()
	{
		// Reports jt as it stands, with no locking.
		return jt;
	}

	/// <summary>
	/// oo, op, oq, os, ot, ou and ov each put one static back to its starting value: 0, false or
	/// ProgressNotStarted.
	/// </summary>
	internal static void oo()
	{
		jx = 0;
	}

	internal static void op()
	{
		jo = 0;
	}

	internal static void oq()
	{
		jz = false;
	}

	internal static void os()
	{
		ka = b.Progress.ProgressNotStarted;
	}

	internal static void ot()
	{
		jq = b.Progress.ProgressNotStarted;
	}

	internal static void ou()
	{
		kc = b.Progress.ProgressNotStarted;
	}

	internal static void ov()
	{
		js = b.Progress.ProgressNotStarted;
	}

	/// <summary>
	/// Stores this message in the string handle at c before om runs. If om throws, a later pl read
	/// of that handle names this step.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe void ox(b.LanguageSupport* c)
	{
		pm((cg*)c, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		om();
	}

	/// <summary>
	/// Records its own failure message the same way, then registers pg as an unload handler through
	/// od.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe void pb(b.LanguageSupport* c)
	{
		pm((cg*)c, "The C++ module failed to load during registration for the unload events.\n");
		od(pg);
	}

	[System.Security.SecurityCritical]
	internal static void pd()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Teardown order matters here. The exit callbacks run first, then jv is cleared. If jy is set,
	/// _cexit runs before the native startup state is marked uninitialized, so handlers still see
	/// the initialized state. The cookie is ignored and 0 is returned.
	/// </summary>
	[System.Security.SecurityCritical]
	internal static unsafe int pe(void* cookie)
	{
		_exit_callback();
		jv = false;
		if (jy)
		{
			_cexit();
			__scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
			jy = false;
		}
		kb = false;
		return 0;
	}

	[System.Security.SecurityCritical]
	[System.Runtime.ConstrainedExecution.PrePrepareMethod]
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	internal static void pg(object sender, System.EventArgs e)
	{
		// The teardown runs once per arming: jx must be nonzero, and only the caller that changes
		// jo from 0 to 1 gets in.
		if (jx != 0 && System.Threading.Interlocked.Exchange(ref jo, 1) == 0)
		{
			// The decrement is done before pd runs, so pf depends only on this count. If jw was 2
			// it becomes 1 and pf is skipped. If jw was 1 it becomes 0 and pf runs.
			bool isLastUser = System.Threading.Interlocked.Decrement(ref jw) == 0;
			pd();
			if (isLastUser)
			{
				pf();
			}
		}
	}

	/// <summary>
	/// Undoes pk's reference count after a failed load, without pg's jx and jo guard. An exception
	/// raised during the undo is wrapped by ob together with the original failure, so that path
	/// always throws.
	/// </summary>
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void ph(b.LanguageSupport* c, System.Exception innerException)
	{
		try
		{
			bool isLastUser = System.Threading.Interlocked.Decrement(ref jw) == 0;
			pd();
			if (isLastUser)
			{
				pf();
			}
		}
		catch (System.Exception nestedException)
		{
			ob(innerException, nestedException);
		}
	}

	/// <summary>
	/// pi gives c a fresh string handle through po, and pj frees it through pn. They bracket the
	/// lifetime of the message slot.
	/// </summary>
	[System.Security.SecurityCritical]
	internal static unsafe b.LanguageSupport* pi(b.LanguageSupport* c)
	{
		po((cg*)c);
		return c;
	}

	[System.Security.SecurityCritical]
	internal static unsafe void pj(b.LanguageSupport* c)
	{
		pn((cg*)c);
	}

	/// <summary>
	/// Loads the module while keeping the reference count jw balanced. Every message set through pm
	/// before a failure becomes the text of the resulting ModuleLoadException.
	/// </summary>
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void pk(b.LanguageSupport* c)
	{
		bool incremented = false;
		// PrepareConstrainedRegions compiles the following try/finally ahead of time, so the
		// finally body can run even under resource pressure.
		System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			pm((cg*)c, "The C++ module failed to load.\n");
			// The increment sits in the finally block of an empty try. Code placed in a finally is
			// not interrupted by a thread abort, so jw and incremented cannot get out of step.
			System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				System.Threading.Interlocked.Increment(ref jw);
				incremented = true;
			}
			// Errors from pc land in the catch below. By then pc may have replaced the message
			// stored at c.
			pc(c);
		}
		catch (System.Exception innerException)
		{
			// ph runs only if this attempt had actually raised jw, which keeps the count balanced.
			if (incremented)
			{
				ph(c, innerException);
			}
			// pl reads the most recent message at c, so the exception names the last step that had
			// set one.
			oc(pl((cg*)c), innerException);
		}
	}

	/// <summary>
	/// Reads the string target of the handle stored at c. A zero slot throws during the GCHandle
	/// conversion, and a non-string target throws InvalidCastException.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe string pl(cg* c)
	{
		System.IntPtr handlePtr = new System.IntPtr(*(long*)c);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
		return (string)handle.Target;
	}

	/// <summary>
	/// pm, pn and po do for the cg message slot what my, mz and na do for the ca slot: set the
	/// target, free and zero the slot, and allocate a null-target handle.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe cg* pm(cg* c, string t)
	{
		System.IntPtr handlePtr = new System.IntPtr(*(long*)c);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
		handle.Target = t;
		return c;
	}

	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void pn(cg* c)
	{
		System.IntPtr handlePtr = new System.IntPtr(*(long*)c);
		System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
		handle.Free();
		*(long*)c = 0L;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecuritySafeCritical]
	internal static unsafe cg* po(cg* c)
	{
		System.IntPtr handlePtr = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
		*(void**)c = handlePtr.ToPointer();
		return c;
	}

	/// <summary>
	/// Returns the handle stored in kp as a boxed GCHandle, or null when kp is null, so callers
	/// must check for null before unboxing.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe System.ValueType pp()
	{
		if (kp != null)
		{
			System.IntPtr raw = new System.IntPtr(kp);
			return (System.ValueType)System.Runtime.InteropServices.GCHandle.FromIntPtr(raw);
		}
		return null;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe void pq(object value)
	{
		kp = null;
		pr(value);
	}

	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool pu()
	{
		// The lock object counts as present whenever ps returns a non-null object.
		return ps() != null;
	}

	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static void pv()
	{
		// The first user creates the lock object and starts the count from 0, so after one call kq
		// is 1. Two calls to pv followed by one pw leave it at 1.
		if (!pu())
		{
			pq(new object());
			kq = 0;
		}
		kq++;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static void pw()
	{
		// The last release calls pt: a count that goes from 1 to 0 triggers it. Calling pw more
		// often than pv makes kq negative and pt is not called.
		kq--;
		if (kq == 0)
		{
			pt();
		}
	}

	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static void px()
	{
		// Monitor.Enter throws ArgumentNullException if ps returns null. pz avoids that by
		// checking pu first.
		System.Threading.Monitor.Enter(ps());
	}

	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static void py()
	{
		// Monitor.Exit must run on the thread that entered, otherwise it throws
		// SynchronizationLockException.
		System.Threading.Monitor.Exit(ps());
	}

	/// <summary>
	/// Takes the lock only if the lock object exists, and returns whether it did. A true result
	/// must be matched by a later qa on the same thread.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool pz()
	{
		bool result = false;
		if (pu())
		{
			px();
			result = true;
		}
		return result;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool qa()
	{
		bool result = false;
		if (pu())
		{
			py();
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Adds one user through pv and then reports whether the lock object exists. After pv has run,
	/// that is false only if ps finds no object.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool qb()
	{
		pv();
		return pu();
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static void qc()
	{
		pw();
	}

	/// <summary>
	/// Sets up an empty exit list of 32 slots in a 256-byte unmanaged block that is not zeroed.
	/// Start and cursor are both the encoded block address, so the list starts empty. It returns 1
	/// on success and 0 when qb reports no lock object. A failed AllocHGlobal throws
	/// OutOfMemoryException instead of returning 0.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe int _initatexit_m()
	{
		int result = 0;
		if (qb())
		{
			System.IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
			kn = (delegate*<void>*)EncodePointer(buffer.ToPointer());
			kr = kn;
			// 32 entries of 8 bytes each exactly fill the 256 bytes allocated above.
			ko = 32uL;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// The same set-up for the domain-level list, except that 1 is returned even when qb is false
	/// and no list was created.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe int _initatexit_app_domain()
	{
		if (qb())
		{
			System.IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(buffer.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32uL;
		}
		return 1;
	}

	[System.Diagnostics.DebuggerStepThrough]
	internal static System.ModuleHandle qd()
	{
		// Handle of the module that defines b.ThisModule. qe resolves tokens against it.
		return typeof(b.ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// Treats the value of methodToken as a metadata token, not as an address. It resolves that
	/// token in this module and returns the method's native entry point. In ECMA-335 a MethodDef
	/// token carries table number 0x06 in its top byte. Only the low 32 bits of the pointer value
	/// survive the cast to int.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe delegate*<void*> qe(delegate*<void*> methodToken)
	{
		System.ModuleHandle moduleHandle = qd();
		System.RuntimeMethodHandle runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)(nint)methodToken);
		// GetFunctionPointer gives the runtime entry point for the resolved method, which may be a
		// stub that triggers compilation on its first call.
		System.IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}
}
