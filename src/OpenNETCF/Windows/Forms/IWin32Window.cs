using System;

namespace OpenNETCF.Windows.Forms
{
	/// <summary>
	/// Provides an interface for System.Windows.Window.Handle.
	/// </summary>
	public interface IWin32Window
	{
		/// <summary>
		/// Gets the handle to the window represented by the implementer.
		/// </summary>
		/// <value>A handle to the window</value>
		IntPtr Handle { get; }
	}
}
