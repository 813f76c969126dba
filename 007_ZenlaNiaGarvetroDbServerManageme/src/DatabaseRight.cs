using System;

namespace ZenlaNia.Garvetro.DbServer.Management
{
    /// <summary>
    /// Represents Garvetro database rights to an user.
    /// </summary>
    [Flags]
    public enum DatabaseRight
    {
        /// <summary>
        /// Represents none of the below rights.
        /// </summary>
        None = 0b_00000000,

        /// <summary>
        /// Indicates that the user can create projects.
        /// </summary>
        CreateProject = 0b_00000001,

        /// <summary>
        /// Indicates that the user can manage other user.
        /// </summary>
        ManageUser = 0b_00000010
    }
}
