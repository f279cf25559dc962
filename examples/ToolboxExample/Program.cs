// Example caller of 034's VSToolboxConfigure, as an installer would call it (its own installer is not
// in the repository): it installs the chart stand-in assembly as a toolbox component, then prints
// what comes back. The IDE is reached through COM automation, which needs Windows and the IDE: under
// Mono the sequence stops at the first COM call, and the example prints where and why.
using System;
using System.IO;
using ToolboxConfigure;

namespace ToolboxExample
{
	static class Program
	{
		[STAThread]
		static int Main(string[] args)
		{
			VSVersion version = VSVersion.VS2010;
			Platform platform = Platform.WinForms;
			string tabName = "Charting";
			string[] dlls = { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MindFusion.Charting.WinForms.dll") };

			Console.WriteLine("{0}, {1}: tab \"{2}\", component {3}", version.Name, platform.Name, tabName, dlls[0]);
			VSToolboxConfigure configure = new VSToolboxConfigure(version, platform);
			string step = "Initialize";
			try
			{
				configure.Initialize();
				step = "InstallComponents";
				bool installed = configure.InstallComponents(tabName, dlls);
				Console.WriteLine("InstallComponents returned {0}", installed);
				step = "Uninitialize";
				configure.Uninitialize();
				Console.WriteLine("done");
				return installed ? 0 : 1;
			}
			catch (Exception e)
			{
				Console.WriteLine("stopped in {0}: {1}: {2}", step, e.GetType().FullName, e.Message);
				return 2;
			}
		}
	}
}
