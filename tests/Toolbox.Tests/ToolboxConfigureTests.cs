// 034 called as an installer calls it. Under Mono there is no COM: these follow its reachable paths.
using System;
using Microsoft.Win32;
using ToolboxConfigure;
using Xunit;

public class ToolboxConfigureTests
{
	[Fact]
	public void InstallAndUninstallStopAtTheirFirstComCall()
	{
		var configure = new VSToolboxConfigure(VSVersion.VS2010, Platform.WinForms);
		// the message filter is registered through ole32 before the recent-projects list is read
		Assert.Throws<DllNotFoundException>(() => configure.Initialize());
		// the IDE's ProgID lookup throws rather than returning null, so InstallComponents never returns false here
		Assert.Throws<NotImplementedException>(() => configure.InstallComponents("Charting", new[] { "x.dll" }));
		Assert.Throws<NotImplementedException>(() => configure.UninstallComponents("Charting"));
	}

	[Fact]
	public void UninitializeEmptiesTheRecentProjectsListWhenInitializeCachedNothing()
	{
		var version = new VSVersion { Year = 2010, Version = "test-" + Guid.NewGuid().ToString("N") };
		string ide = @"Software\Microsoft\VisualStudio\" + version.Version;
		using (var mru = Registry.CurrentUser.CreateSubKey(ide + @"\ProjectMRUList"))
			mru.SetValue("File1", @"C:\Temp\tmp1A2\dummyproj.csproj");
		try
		{
			var configure = new VSToolboxConfigure(version, Platform.WinForms);
			Assert.Throws<DllNotFoundException>(() => configure.Uninitialize());
			using (var mru = Registry.CurrentUser.OpenSubKey(ide + @"\ProjectMRUList"))
				Assert.Empty(mru.GetValueNames());
		}
		finally
		{
			Registry.CurrentUser.DeleteSubKeyTree(ide);
		}
	}
}
