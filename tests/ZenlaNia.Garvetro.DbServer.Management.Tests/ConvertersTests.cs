using Xunit;

namespace ZenlaNia.Garvetro.DbServer.Management.Tests
{
    public class ConvertersTests
    {
        [Fact]
        public void LoginTypeConverterMapsCatalogText()
        {
            Assert.Equal(LoginType.SqlLogin, LoginTypeConverter.Convert("sql_login"));
        }
    }
}
