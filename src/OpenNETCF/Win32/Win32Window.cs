using System;
using System.Runtime.InteropServices;
using OpenNETCF.Windows.Forms;

namespace OpenNETCF.Win32
{
	/// <summary>
	/// NMHDR structure (native)
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct NMHDR
	{
		/// <summary>
		/// Window handle of the control sending the message
		/// </summary>
		public IntPtr hwndFrom;
		/// <summary>
		/// Control identifier
		/// </summary>
		public int idFrom;
		/// <summary>
		/// Notification Code
		/// </summary>
		public Win32Window.NotificationMessage code;		
	}

	//
	// Declare RootKey Enum
	//
	internal enum RootKeys : uint 
	{
		/// <summary>
		/// Values are the predefined Win32 registry hive handles. The uint base is needed because
		/// they exceed int range.
		/// </summary>
		ClassesRoot = 0x80000000,
		CurrentUser  = 0x80000001,
		LocalMachine = 0x80000002,
		Users = 0x80000003
	}
}
