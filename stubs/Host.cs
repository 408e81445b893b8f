// Stand-ins for the host's own types: the plant-simulation program that loads this library.
// DateTime, PhysDate.dtStruct, ACL_StringVector, ACL_LConcatString and ObjLink are used only
// through pointers and are empty. ACL_ConcatString is the host's string that the HTML report
// is appended to, here a growing native buffer of UTF-16 text. MemoryMng is the host's
// allocator, here over Marshal.AllocHGlobal and Marshal.FreeHGlobal.
using System;
using System.Runtime.InteropServices;

internal struct DateTime { }

internal struct PhysDate
{
	internal struct dtStruct { }
}

internal struct ACL_StringVector { }
internal struct ACL_LConcatString { }
internal struct ObjLink { }

/// <summary>
/// The host's string that text is appended to.
/// </summary>
public unsafe struct ACL_ConcatString
{
	char* m_text;
	int m_length;
	int m_capacity;

	/// <summary>
	/// Append the text at the end.
	/// </summary>
	public void Append(string text)
	{
		if (m_length + text.Length > m_capacity)
		{
			int capacity = Math.Max(m_capacity * 2, m_length + text.Length);
			IntPtr buffer = m_text == null
				? Marshal.AllocHGlobal(capacity * sizeof(char))
				: Marshal.ReAllocHGlobal(new IntPtr(m_text), new IntPtr(capacity * sizeof(char)));
			m_text = (char*)buffer.ToPointer();
			m_capacity = capacity;
		}

		for (int i = 0; i < text.Length; i++)
		{
			m_text[m_length + i] = text[i];
		}
		m_length += text.Length;
	}

	/// <summary>
	/// The text appended so far.
	/// </summary>
	public override string ToString()
	{
		return m_length == 0 ? string.Empty : new string(m_text, 0, m_length);
	}
}

/// <summary>
/// The host's memory allocator.
/// </summary>
internal static class MemoryMng
{
	internal static unsafe void* Alloc(int size)
	{
		return Marshal.AllocHGlobal(size).ToPointer();
	}

	internal static unsafe void Free(void* p)
	{
		Marshal.FreeHGlobal(new IntPtr(p));
	}
}
