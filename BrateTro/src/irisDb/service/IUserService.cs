/*
 * Contract for operator accounts, used by CtrlUser and EditPassWord. GetUsers receives the page
 * size and then the page number, and EditPassWord treats a null from login as a failed check.
 */
using BrateTro.irisDb.model;
using System.Data;

namespace BrateTro.irisDb.service
{
    /// <summary>
    /// 操作员账号数据访问接口
    /// </summary>
    public interface IUserService
    {
        int AddUser(User user);
        int EditUser(long id, string userId, string name, string policeId, string userNumber);
        /// <summary>
        /// EditPassWord passes User.Id as the first argument, and treats a result of 0 or less as
        /// failure.
        /// </summary>
        int editPassword(long userId, string password);
        int GetUserCountByUserId(string user_id);
        int reSetPassword(long id);
        int Delete(long id);
        DataTable GetUsers(int baseNum, int i);
        int GetCount();
        User login(User user);
    }
}
