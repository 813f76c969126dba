/*
 * Compares users, copies a User into a CurrentUser and detects permission changes between two
 * ManagedUser values. Whether two users are the same rests only on the PrincipalId entry in each
 * user's Ids, compared ordinally.
 */
using System;

namespace ZenlaNia.Garvetro.DbServer.Management;

public static class UserExtensions
{
    public static bool IsSameUser(User us1, User us2)
    {
        string us1PrincipalId = us1.Ids.ContainsKey("PrincipalId") ? us1.Ids["PrincipalId"] : null;
        string us2PrincipalId = us2.Ids.ContainsKey("PrincipalId") ? us2.Ids["PrincipalId"] : null;
        // A user without a PrincipalId never matches anyone, not even another user who also lacks
        // one.
        if (string.IsNullOrEmpty(us1PrincipalId) || string.IsNullOrEmpty(us2PrincipalId))
        {
            return false;
        }

        return us1PrincipalId.Equals(us2PrincipalId, StringComparison.Ordinal);
    }

    public static CurrentUser ToCurrentUser(this User user)
    {
        if (user == null)
        {
            return null;
        }

        var currentUser = new CurrentUser(user.Database, user.Name)
        {
            CanUsePerSeatLicence = user.CanUsePerSeatLicence,
            DatabaseRoles = user.DatabaseRoles,
        };
        // Each Ids entry is added to the new user's own Ids one at a time.
        foreach (var id in user.Ids)
        {
            currentUser.Ids.Add(id.Key, id.Value);
        }

        currentUser.Type = user.Type;

        return currentUser;
    }

    /// <summary>
    /// Only the four flags compared below count, so any other difference between the users reports
    /// no change.
    /// </summary>
    public static bool PermissionChanged(this ManagedUser user, ManagedUser user1)
    {
        if (user.IsDbOwner != user1.IsDbOwner)
        {
            return true;
        }

        if (user.CanCreateProjects != user1.CanCreateProjects)
        {
            return true;
        }

        if (user.CanManageUsers != user1.CanManageUsers)
        {
            return true;
        }

        if (user.IsSettingsAdmin != user1.IsSettingsAdmin)
        {
            return true;
        }

        return false;
    }
}
