/*
 * Maps an interface name to a new data-access object, choosing the SQLite or MySQL class for some
 * names from the DbType setting. Every call reads DbType again through ConfigHelper and builds a
 * fresh instance.
 */
using BrateTro.irisDb.service.mySqlImpl;
using BrateTro.irisDb.service.sqliteImpl;

namespace BrateTro.irisDb
{
    /// <summary>
    /// 按接口名取数据访问实现；配置 DbType 为 MySQL 时，有 MySQL 实现的接口取 MySQL 实现
    /// </summary>
    public class DbService
    {
        public static object getEntity(string name)
        {
            // The comparison ignores case. If DbType is missing, GetAppConfig returns null, Equals
            // gives false, and SQLite is used.
            bool mySql = "MySQL".Equals(ConfigHelper.GetAppConfig("DbType"), System.StringComparison.OrdinalIgnoreCase);
            switch (name)
            {
                // These two names always map to the SQLite classes, whatever DbType is.
                case "IUserIrisService":
                    return new UserIrisService_SqliteImpl();
                case "IUserService":
                    return new UserService_SqliteImpl();
                case "IIrisCollViewService":
                    if (mySql) return new IrisCollViewService_MysqlImpl();
                    return new IrisCollViewService_SqliteImpl();
                case "IIrisDataCollService":
                    if (mySql) return new IrisDataCollService_MysqlImpl();
                    return new IrisDataCollService_SqliteImpl();
            }
            // Unknown names give null. A caller's cast of null to the interface still succeeds, so
            // the error only shows when the field is first used.
            return null;
        }
    }
}
