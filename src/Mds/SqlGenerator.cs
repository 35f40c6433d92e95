using System.Reflection;

namespace Mds.Core
{
    /// <summary>
    /// Builds the SQL of the generic data access from the public properties of T; the table is
    /// named after the class. Callers append "WHERE ..." directly, so each statement ends with a space.
    /// </summary>
    public static class SqlGenerator<T>
    {
        private static readonly string[] Columns = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance)
            .Where(p => p.CanRead && p.CanWrite)
            .Select(p => p.Name)
            .ToArray();

        private static readonly string Table = typeof(T).TableName();

        public static string GenerateQuerySql()
        {
            return $"SELECT {string.Join(", ", Columns.Select(c => $"[{c}]"))} FROM [{Table}] ";
        }

        public static string GenerateInsertSql()
        {
            return $"INSERT INTO [{Table}] ({string.Join(", ", Columns.Select(c => $"[{c}]"))}) " +
                   $"VALUES ({string.Join(", ", Columns.Select(c => $"@{c}"))}) ";
        }

        public static string GenerateUpdateSql()
        {
            var sets = Columns.Where(c => c != "Id").Select(c => $"[{c}] = @{c}");
            return $"UPDATE [{Table}] SET {string.Join(", ", sets)} ";
        }

        public static string GenerateDeleteSql()
        {
            return $"DELETE FROM [{Table}] ";
        }
    }

    public static class TypeExtensions
    {
        /// <summary>
        /// 实体对应的表名
        /// </summary>
        public static string TableName(this Type type)
        {
            return type.Name;
        }
    }
}
