namespace ZenlaNia.Garvetro.DbServer.Management
{
    /// <summary>
    /// The user the program is connected as.
    /// </summary>
    public class CurrentUser : User
    {
        public CurrentUser(string database, string name)
        {
            Database = database;
            Name = name;
        }
    }
}
