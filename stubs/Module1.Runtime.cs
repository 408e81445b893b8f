// Stand-in for the C++/CLI runtime's part of Module1 (the CRT's managed startup and exit code):
// the startup flags and state, the list of exit functions that _initatexit_m allocates, the
// lock object that pv/pw count, and the initialize and exit steps that Module1.cs calls.
internal partial class Module1
{
	/// <summary>
	/// The DLL of Module1's natives. In the original mixed-mode image they (MFC, the C++ runtime,
	/// the host's exports) lived in this DLL's native half, which a managed-only build does not
	/// hold. A P/Invoke binds on its first call, so the class loads, and only a call of one of
	/// those functions fails.
	/// </summary>
	internal const string c_nativeModule = "PlantSimMngdUI.dll";

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static bool jv;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static bool jt;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static bool jy;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static bool kb;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static int jw;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static __scrt_native_startup_state __scrt_current_native_startup_state;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static uint __scrt_native_dllmain_reason;

	/// <summary>
	/// The list of exit functions: its beginning, its end and its capacity, the pointers encoded.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static unsafe delegate*<void>* kn;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static unsafe delegate*<void>* kr;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static ulong ko;

	/// <summary>
	/// The lock object of the exit lists.
	/// </summary>
	static object m_lock;

	/// <summary>
	/// True in the default application domain.
	/// </summary>
	internal static bool oi()
	{
		return System.AppDomain.CurrentDomain.IsDefaultAppDomain();
	}

	/// <summary>
	/// True where the native startup is left to this module; no native startup runs in this build.
	/// </summary>
	internal static bool oj()
	{
		return false;
	}

	/// <summary>
	/// Initialize the module: the default domain and the unload handlers.
	/// </summary>
	internal static unsafe void pc(b.LanguageSupport* c)
	{
		ox(c);
		pb(c);
	}

	/// <summary>
	/// Initialize the default application domain.
	/// </summary>
	internal static unsafe void om()
	{
		oh(null);
		jv = true;
	}

	/// <summary>
	/// The last user of the module is gone: run the process's exit functions.
	/// </summary>
	internal static unsafe void pf()
	{
		pe(null);
	}

	internal static void pr(object value)
	{
		m_lock = value;
	}

	internal static object ps()
	{
		return m_lock;
	}

	internal static void pt()
	{
		m_lock = null;
	}

	/// <summary>
	/// The exit function that np registers: nothing of this module is left to destroy.
	/// </summary>
	internal static void nq()
	{
	}

	/// <summary>
	/// Keep the function in the exit list, to be called by _exit_callback; -1 when the list is full.
	/// </summary>
	internal static unsafe int _atexit_m(delegate*<void> function)
	{
		if (kn == null)
		{
			return -1;
		}
		delegate*<void>* begin = (delegate*<void>*)DecodePointer(kn);
		delegate*<void>* end = (delegate*<void>*)DecodePointer(kr);
		// When the list is full this stub returns -1, whereas the C runtime's _atexit_m grows the
		// list.
		if ((ulong)(end - begin) >= ko)
		{
			return -1;
		}
		*end = function;
		kr = (delegate*<void>*)EncodePointer(end + 1);
		return 0;
	}

	/// <summary>
	/// Call the kept exit functions, the last kept first.
	/// </summary>
	internal static unsafe void _exit_callback()
	{
		CallExitFunctions(ref kn, ref kr);
	}

	/// <summary>
	/// Call the application domain's exit functions, the last kept first.
	/// </summary>
	internal static unsafe void _app_exit_callback()
	{
		CallExitFunctions(ref __onexitbegin_app_domain, ref __onexitend_app_domain);
	}

	static unsafe void CallExitFunctions(ref delegate*<void>* encodedBegin, ref delegate*<void>* encodedEnd)
	{
		if (encodedBegin == null)
		{
			return;
		}
		delegate*<void>* begin = (delegate*<void>*)DecodePointer(encodedBegin);
		delegate*<void>* end = (delegate*<void>*)DecodePointer(encodedEnd);
		while (end > begin)
		{
			end--;
			(*end)();
		}
		encodedEnd = encodedBegin;
	}
}
