/*
 * Process-wide static state shared by the application: the database connection string, the full
 * comma-separated permission list, the loaded configuration, the signed-in user and that user's
 * permissions.
 */
using Mds.Models;

namespace GaltaTra.Core
{
    public static class GlobalConsts
    {
        public const string ConnectionString = "Data Source=mds.db;Password=<db-password>";

        public const string AllPermissions = "角色管理,用户管理,物料管理,单位管理,未完成信息修改,已完成信息修改,称重删除,手工补票,段落管理,修改称重段落,请检管理,系统配置";

        public static AppConfiguration AppConfig { get; set; }

        public static User CurrentUser { get; set; } = new User();

        public static List<string> Permissions { get; set; } = new List<string>();
    }
}
