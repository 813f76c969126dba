using System.Threading.Tasks;
using Microsoft.Data.SqlClient;

namespace ZenlaNia.Logging
{
    public static class SqlExtensions
    {
        /// <summary>
        /// Quotes a name as a T-SQL identifier, as QUOTENAME does: in brackets, with each closing
        /// bracket doubled.
        /// </summary>
        public static string QuoteName(this string name)
        {
            return "[" + name.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Logs the command's text, when a logger is given, and runs it.
        /// </summary>
        public static Task<int> ExecuteNonQueryAndLogAsync(this SqlCommand command, BatchLogger logger)
        {
            logger?.Log(command.CommandText);
            return command.ExecuteNonQueryAsync();
        }
    }
}
