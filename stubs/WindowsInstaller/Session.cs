// Stand-in for the Windows Installer's session, the host that loads custom actions, which these
// machines lack: it holds the features and properties in memory so that a custom action can run.
using System;
using System.Collections.Generic;

namespace Microsoft.Deployment.WindowsInstaller
{
    /// <summary>
    /// Marks a method the installer calls as a custom action.
    /// </summary>
    public class CustomActionAttribute : Attribute
    {
    }

    public enum ActionResult
    {
        Success
    }

    public enum InstallState
    {
        Absent,
        Local
    }

    public class FeatureInfo
    {
        public string Name { get; set; }

        public InstallState CurrentState { get; set; }

        public InstallState RequestState { get; set; }
    }

    /// <summary>
    /// The installer's session: its features and its properties by name.
    /// </summary>
    public class Session
    {
        private readonly Dictionary<string, string> properties = new Dictionary<string, string>();

        public List<FeatureInfo> Features { get; } = new List<FeatureInfo>();

        public string this[string property]
        {
            get => properties[property];
            set => properties[property] = value;
        }
    }
}
