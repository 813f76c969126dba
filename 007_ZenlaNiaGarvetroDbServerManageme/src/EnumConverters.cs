namespace ZenlaNia.Garvetro.DbServer.Management;

public static class EnumConverters
{
    /// <summary>
    /// Only the 2016 and 2017 editions get the newer syntax; every other edition, including any
    /// added later, falls back to the 2008 syntax.
    /// </summary>
    public static SqlServerSyntaxVersion ToSqlServerSyntax(this ServerVersion serverVersion)
    {
        return serverVersion switch
        {
            ServerVersion.SqlServer2016 or
            ServerVersion.SqlServer2017 => SqlServerSyntaxVersion.SqlServer2016,
            _ => SqlServerSyntaxVersion.SqlServer2008
        };
    }
}
