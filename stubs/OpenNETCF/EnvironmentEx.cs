// Stand-in for OpenNETCF's EnvironmentEx, which NuGet does not serve: only the member and the
// folder that DataManagerClass asks for, handed on to System.Environment.
namespace OpenNETCF
{
	public class EnvironmentEx
	{
		public enum SpecialFolder
		{
			Personal
		}

		public static string GetFolderPath(SpecialFolder folder)
		{
			return System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
		}
	}
}
