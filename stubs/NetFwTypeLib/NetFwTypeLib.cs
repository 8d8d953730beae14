// Stand-in for the Windows Firewall COM interop (NetFwTypeLib), which no package registry
// serves: declarations of the interfaces and enums that ToAddInAuthorizedApps calls, with only
// the members it calls. Nothing implements them off Windows, so the program ends in its catch.
namespace NetFwTypeLib
{
    /// <summary>
    /// Scope of a firewall exception.
    /// </summary>
    public enum NET_FW_SCOPE_
    {
        NET_FW_SCOPE_ALL = 0
    }

    /// <summary>
    /// IP version of a firewall exception.
    /// </summary>
    public enum NET_FW_IP_VERSION_
    {
        NET_FW_IP_VERSION_V4 = 0
    }

    /// <summary>
    /// A program allowed through the firewall.
    /// </summary>
    public interface INetFwAuthorizedApplication
    {
        string Name { get; set; }
        string ProcessImageFileName { get; set; }
        NET_FW_SCOPE_ Scope { get; set; }
        bool Enabled { get; set; }
    }

    /// <summary>
    /// The allowed programs of a profile.
    /// </summary>
    public interface INetFwAuthorizedApplications
    {
        void Add(INetFwAuthorizedApplication app);
    }

    /// <summary>
    /// A firewall profile.
    /// </summary>
    public interface INetFwProfile
    {
        bool FirewallEnabled { get; }
        INetFwAuthorizedApplications AuthorizedApplications { get; }
    }

    /// <summary>
    /// The local firewall policy.
    /// </summary>
    public interface INetFwPolicy
    {
        INetFwProfile CurrentProfile { get; }
    }

    /// <summary>
    /// The firewall manager.
    /// </summary>
    public interface INetFwMgr
    {
        INetFwPolicy LocalPolicy { get; }
    }
}
