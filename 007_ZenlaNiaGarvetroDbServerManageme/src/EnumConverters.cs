namespace ZenlaNia.Garvetro.DbServer.Management;

public static class EnumConverters
{
    /// <summary>
    /// Only SQL Server 2016 and later get the newer syntax; every other edition falls back to the
    /// 2008 syntax.
    /// </summary>
    public static SqlServerSyntaxVersion ToSqlServerSyntax(this ServerVersion serverVersion)
    {
        return serverVersion switch
        {
            ServerVersion.Sql2016AndLater => SqlServerSyntaxVersion.SqlServer2016,
            _ => SqlServerSyntaxVersion.SqlServer2008
        };
    }
}
