// Stand-in for OpenNETCF's Win32Window, which NuGet does not serve: only the type that the field
// NMHDR.code in src/OpenNETCF/Win32/Win32Window.cs names.
namespace OpenNETCF.Win32
{
	public class Win32Window
	{
		public enum NotificationMessage
		{
		}
	}
}
