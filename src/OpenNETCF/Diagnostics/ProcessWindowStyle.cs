namespace OpenNETCF.Diagnostics
{
	/// <summary>
	/// Specifies the window state that a Process should be in when it is started.
	/// </summary>
	public enum ProcessWindowStyle
	{
		/// <summary>
		/// The window is invisible
		/// </summary>
		Hidden,
		/// <summary>
		/// The Window is displayed in normal mode
		/// </summary>
		Normal,
		/// <summary>
		/// The window is minimized
		/// </summary>
		Minimized,
		/// <summary>
		/// The window is maximized
		/// </summary>
		Maximized
	}
}
