// Stand-in for System.Security.Principal.WindowsIdentity, which .NET implements on Windows only
// (GetCurrent throws PlatformNotSupportedException elsewhere). The build compiles it into the
// program only when not building on Windows, so the verbose banner can name the user there too.
// Only the members the program calls are here.
namespace System.Security.Principal
{
	public class WindowsIdentity
	{
		private WindowsIdentity(string name)
		{
			Name = name;
		}

		/// <summary>
		/// The user the process runs as, in the form DOMAIN\user.
		/// </summary>
		public string Name { get; }

		public static WindowsIdentity GetCurrent()
		{
			return new WindowsIdentity(Environment.UserDomainName + @"\" + Environment.UserName);
		}
	}
}
