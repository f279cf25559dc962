using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using EnvDTE;
using EnvDTE80;

namespace ToolboxConfigure
{
    #region IOleMessageFilter COM Interop

    [ComImport]
    [Guid("00000016-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IOleMessageFilter
    {
        [PreserveSig]
        int HandleInComingCall(int dwCallType, IntPtr hTaskCaller, int dwTickCount, IntPtr lpInterfaceInfo);

        [PreserveSig]
        int RetryRejectedCall(IntPtr hTaskCallee, int dwTickCount, int dwRejectType);

        [PreserveSig]
        int MessagePending(IntPtr hTaskCallee, int dwTickCount, int dwPendingType);
    }

    #endregion

    public class VSToolboxConfigure : IOleMessageFilter
    {
        [DllImport("ole32.dll")]
        private static extern int CoRegisterMessageFilter(IOleMessageFilter newFilter, out IOleMessageFilter oldFilter);

        /// <summary>
        /// If true, the Visual Studio instance will be visible
        /// during the install process
        /// </summary>
        public bool ShowWindow;

        private string dteVersion;
        private string mruPath;
        private string projectTemplate;
        private Dictionary<string, string> mruEntries;

        /// <summary>
        /// Create a new VSToolboxConfigure instance that will install components
        /// for the specified Visual Studio version, for the specified platform
        /// ie: VSVersion.VS2005 + Platform.WinForms will install components for
        /// a WinForms Visual Studio 2005 instance
        /// </summary>
        public VSToolboxConfigure(VSVersion v, Platform p)
        {
            // For example, version "9.0" gives the ProgID "VisualStudio.DTE.9.0".
            this.dteVersion = "VisualStudio.DTE." + v.Version;
            // For example, "9.0" gives Software\Microsoft\VisualStudio\9.0\ProjectMRUList under
            // HKCU.
            this.mruPath = @"Software\Microsoft\VisualStudio\" + v.Version + "\\ProjectMRUList";

            // ASP.NET uses the same C# forms template as WinForms. In VS2005 that template is
            // named "Windows Application".
            if (p == Platform.WinForms || p == Platform.ASP)
                this.projectTemplate = v == VSVersion.VS2005 ? "Windows Application" : "Windows Forms Application";
            else if (p == Platform.WPF)
                this.projectTemplate = "WPF Application";
        }

        /// <summary>
        /// Install a component into the Toolbox
        /// 
        /// tabName: The name of the tab in which to house the component(s)
        /// argument: a file path to the .dll to install
        /// </summary>
        public bool InstallComponents(string tabName, string[] locations)
        {
            Type visualStudioType = Type.GetTypeFromProgID(dteVersion);
            if (visualStudioType == null)
                return false;

            // true allows a non-public default constructor to be used.
            DTE visualStudio = (DTE)Activator.CreateInstance(visualStudioType, true);

            // create an empty project to do this stuff with
            string uniqueName = Path.GetFileNameWithoutExtension(Path.GetTempFileName());
            // The temporary file's name without its extension becomes the project folder, which
            // keeps it unique. For example, "C:\Temp\" plus "tmp1A2" gives "C:\Temp\tmp1A2".
            string projectDir = String.Format("{0}{1}", Path.GetTempPath(), uniqueName);
            Solution2 soln = visualStudio.Solution as Solution2;
            string templatePath = soln.GetProjectTemplate(projectTemplate, "CSharp");
            soln.AddFromTemplate(templatePath, projectDir, "dummyproj", false);
            
            // Any failure inside this block makes the method return false, as does an
            // unregistered ProgID.
            bool installed = true;
            try
            {
                //
                // fancy hax to switch to the ToolBox
                //
                // first get the active document window
                visualStudio.ActiveDocument.Activate();

                // now open the designer for the default form
                visualStudio.ExecuteCommand("View.ViewDesigner", String.Empty);

                // and open the properties window. This seems to be completely necessary when running 
                // this configurator from a VS plugin project - DTE throws disconnected RCW errors and
                // inexplicably fails to switch to the toolbox!
                visualStudio.ExecuteCommand("View.PropertiesWindow", String.Empty);

                // This GUID identifies the window whose Object is cast to ToolBox below.
                EnvDTE.Window toolboxWindow = visualStudio.Windows.Item("{B1E99781-AB81-11D0-B683-00AA00A3EE26}");
                EnvDTE.ToolBox toolbox = (ToolBox)toolboxWindow.Object;

                // remove any existing tabs
                RemoveTab(toolbox, tabName);

                // create a tab with this plugin's name
                EnvDTE.ToolBoxTab componentTab = toolbox.ToolBoxTabs.Add(tabName);
                componentTab.Activate();

                // add our components
                foreach (var l in locations)
                {
                    // Each path is added as a .NET component to the tab that was just activated.
                    componentTab.ToolBoxItems.Add("doesn't matter", l, vsToolBoxItemFormat.vsToolBoxItemFormatDotNETComponent);
                }
            }
            catch (Exception) { installed = false; }
            finally
            {
                // we've made our changes, but we don't really need to save anything, so just close and quit
                visualStudio.Solution.Close(false);
                visualStudio.Quit();
                // Releases the runtime callable wrapper for the launched instance once it has
                // quit.
                Marshal.ReleaseComObject(visualStudio);
            }

            // clean up our project - not a big deal if this fails!
            try
            {
                Directory.Delete(projectDir, true);
            }
            catch { }

            return installed;
        }

        /// <summary>
        /// Uninstall a previously installed set of components.
        /// </summary>
        public void UninstallComponents(string tabName)
        {
            Type visualStudioType = Type.GetTypeFromProgID(dteVersion);
            // Unlike InstallComponents, this opens no project. An unregistered ProgID does nothing.
            if (visualStudioType == null)
                return;
            DTE visualStudio = (DTE)Activator.CreateInstance(visualStudioType, true);

            EnvDTE.Window toolboxWindow = visualStudio.Windows.Item("{B1E99781-AB81-11D0-B683-00AA00A3EE26}");
            EnvDTE.ToolBox toolbox = (ToolBox)toolboxWindow.Object;

            // remove any existing tabs
            RemoveTab(toolbox, tabName);

            Marshal.ReleaseComObject(visualStudio);
        }

        /// <summary>
        /// Set up the necessary machinery for Visual Studio Automation, and
        /// cache off the list of recently opened projects, so we can make bad
        /// code pretend that it worked correctly.
        /// </summary>
        public void Initialize()
        {
            // set up the COM IOleMessageFilter so that we can catch stupid
            // dialogs like 'this control can't be added to the toolbox'
            IOleMessageFilter old;
            // Registers this object as the COM message filter for the current thread, so calls
            // that Visual Studio rejects while busy go through RetryRejectedCall instead of
            // failing at once. Call Initialize before InstallComponents and Uninitialize
            // afterwards.
            CoRegisterMessageFilter(this, out old);

            // Opened writable. If the key does not exist, mruEntries stays null.
            RegistryKey mruKey = Registry.CurrentUser.OpenSubKey(mruPath, true); 
            // cache the most recently used list, because
            // we're dirty, dirty, dirty programmers and we create
            // dummy projects unnecessarily :(
            if (mruKey != null)
            {
                // Holds each value as a string, keyed by value name, for Uninitialize to restore.
                mruEntries = new Dictionary<string, string>();
                foreach (var vname in mruKey.GetValueNames())
                {
                    mruEntries.Add(vname, mruKey.GetValue(vname).ToString());
                }
            }
        }

        /// <summary>
        /// Restore the most recently known list from before
        /// the configuration operation.
        /// </summary>
        public void Uninitialize()
        {
            RegistryKey mruKey = Registry.CurrentUser.OpenSubKey(mruPath, true);
            if (mruKey != null)
            {
                // Every current value is deleted before the cached values are written back, so
                // entries added by the throwaway project are dropped. If Initialize found no key,
                // mruEntries is null and the list is left empty.
                foreach (var vname in mruKey.GetValueNames())
                {
                    mruKey.DeleteValue(vname);
                }

                if (mruEntries != null)
                {
                    foreach (var k in mruEntries)
                    {
                        mruKey.SetValue(k.Key, k.Value);
                    }
                }
            }

            IOleMessageFilter old;
            // Passing null unregisters this filter for the thread.
            CoRegisterMessageFilter(null, out old);
        }

        private void RemoveTab(EnvDTE.ToolBox toolbox, string tabName)
        {
            try
            {
                EnvDTE.ToolBoxTab componentTab = toolbox.ToolBoxTabs.Item(tabName);
                // The tab is activated before Delete, as it is before items are added in
                // InstallComponents.
                componentTab.Activate();
                componentTab.Delete();
            }
            catch (ArgumentException) { } // thrown if there is no pre-existing tab
        }

        #region IOleMessageFilter Implementation

        public int HandleInComingCall(int dwCallType, System.IntPtr hTaskCaller, int dwTickCount,
            System.IntPtr lpInterfaceInfo)
        {
            // A return of 0 accepts every incoming call.
            return 0;
        }

        public int RetryRejectedCall(System.IntPtr hTaskCallee, int dwTickCount, int dwRejectType)
        {
            const int SERVERCALL_RETRYLATER = 2;

            if (dwRejectType == SERVERCALL_RETRYLATER)
                return 1000;

            // A return of -1 cancels the call, so any other kind of rejection reaches the caller
            // as a COM error.
            return -1;
        }

        public int MessagePending(System.IntPtr hTaskCallee, int dwTickCount, int dwPendingType)
        {
            const int PENDINGMSG_WAITDEFPROCESS = 2;

            // Lets default processing handle messages that arrive while an outgoing call is
            // pending.
            return PENDINGMSG_WAITDEFPROCESS;
        }

        #endregion
    }

    #region CONSTANTS

    public class VSVersion
    {
        /// <summary>
        /// VS2005 lists only WinForms and ASP.NET, which are the platforms the constructor picks a
        /// template for under that version.
        /// </summary>
        public static VSVersion VS2005 = new VSVersion() { Year = 2005, Version = "8.0", SupportedPlatforms = new Platform[] { Platform.WinForms, Platform.ASP } };
        /// <summary>
        /// This relies on Platform.Platforms being initialized when it is read here.
        /// </summary>
        public static VSVersion VS2008 = new VSVersion() { Year = 2008, Version = "9.0", SupportedPlatforms = Platform.Platforms };
        public static VSVersion VS2010 = new VSVersion() { Year = 2010, Version = "10.0", SupportedPlatforms = Platform.Platforms };
        public static VSVersion[] Versions = new VSVersion[] { VS2005, VS2008, VS2010 };

        public string Name
        {
            get
            {
                return "Visual Studio " + Year;
            }
        }

        public int Year { get; set; }
        public Platform[] SupportedPlatforms;
        public string Version { get; set; }
        public Dictionary<Platform, string> ProjectTemplateNames;
    }

    public class Platform
    {
        public static Platform WinForms = new Platform() { Name = "WinForms" };
        public static Platform WPF = new Platform() { Name = "WPF" };
        public static Platform ASP = new Platform() { Name = "ASP.NET" };
        public static Platform[] Platforms = new Platform[] { Platform.WinForms, Platform.WPF, Platform.ASP };
        public string Name { get; set; }
    }

    #endregion
}
