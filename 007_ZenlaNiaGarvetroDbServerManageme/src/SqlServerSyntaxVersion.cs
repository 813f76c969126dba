namespace ZenlaNia.Garvetro.DbServer.Management
{
    /// <summary>
    /// The T-SQL dialect a script is written for.
    /// </summary>
    public enum SqlServerSyntaxVersion
    {
        SqlServer2008,
        SqlServer2016
    }
}
