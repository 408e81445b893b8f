// Stand-ins for the C++/CLI runtime's module plumbing (the CRT's managed startup code) that
// Module1 calls: the load progress, the module load exceptions, the uninitializer that runs
// handlers when the domain unloads, and the native startup state.
using System;

namespace b
{
	internal enum Progress
	{
		ProgressNotStarted
	}

	/// <summary>
	/// The C++ module failed to load.
	/// </summary>
	internal class ModuleLoadException : Exception
	{
		public ModuleLoadException(string message) : base(message)
		{
		}

		public ModuleLoadException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}

	/// <summary>
	/// A second exception occurred while handling a module load exception.
	/// </summary>
	internal class ModuleLoadExceptionHandlerException : ModuleLoadException
	{
		public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException)
		{
		}
	}

	/// <summary>
	/// Runs the module's handlers when the domain unloads or the process exits.
	/// </summary>
	internal class ModuleUninitializer
	{
		internal static ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

		internal void AddHandler(EventHandler handler)
		{
			AppDomain.CurrentDomain.DomainUnload += handler;
			AppDomain.CurrentDomain.ProcessExit += handler;
		}
	}

	/// <summary>
	/// The module's language support; its first bytes hold the gcroot of the error message.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
	internal struct LanguageSupport { }

	internal class ThisModule { }
}

internal enum __scrt_native_startup_state
{
	uninitialized
}
