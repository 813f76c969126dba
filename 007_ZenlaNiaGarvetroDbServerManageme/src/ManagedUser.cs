namespace ZenlaNia.Garvetro.DbServer.Management
{
    /// <summary>
    /// A user shown for management, with the permissions an administrator can change.
    /// </summary>
    public class ManagedUser : User
    {
        public bool IsDbOwner { get; set; }

        public bool CanCreateProjects { get; set; }

        public bool CanManageUsers { get; set; }

        public bool IsSettingsAdmin { get; set; }
    }
}
