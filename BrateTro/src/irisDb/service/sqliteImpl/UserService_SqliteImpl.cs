/*
 * Manages the sys_user table in a local SQLite database through the shared connection in
 * _SqliteHelper. It adds users inside a transaction, edits identity fields, changes or resets
 * passwords, soft-deletes users, lists a page of active users with their sync status, counts them
 * and checks logins. Rows with active=0 count as deleted: the count, duplicate check, listing and
 * login look only at active=1. Most write methods return 0 on success and an error code or -1 on
 * failure, showing a message box instead of throwing; editPassword returns the affected-row count
 * instead. login returns the caller's User filled from the row when the passwords match, and null
 * otherwise.
 */
using BrateTro.irisDb.model;
using System;
using System.Linq;
using System.Text;
using IrisCollect_LANVOTRO;
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Reflection;

namespace BrateTro.irisDb.service.sqliteImpl
{
    public class UserService_SqliteImpl : IUserService
    {

        //添加用户
        public int AddUser(User user)
        {
            // Stays -1 unless the insert and commit both succeed, and only then becomes 0.
            int v = -1;
            SQLiteTransaction tran = null;
            try
            {
                // The transaction makes the insert all-or-nothing; a SQLiteException rolls it back
                // below.
                tran = _SqliteHelper.sqliteConnection.BeginTransaction();
                string sqlStr = "INSERT INTO sys_user (user_id,name,police_id,user_number,password,user_type,creat_time,IsAdmin,IsSynch,SynchMessage,active)" +
                    "values (@var0,@var1,@var2,@var3,@var4, @var5, @var6, @var7, @var8, @var9, @var10)";
                SQLiteCommand mCmd = new SQLiteCommand(sqlStr, _SqliteHelper.sqliteConnection);
                mCmd.CommandTimeout = 0;
                mCmd.Transaction = tran;
                // Parameters are declared in the same order as @var0 to @var10 and the column
                // list, because they are filled by index below; inserting a column means shifting
                // every index after it.
                mCmd.Parameters.Add(new SQLiteParameter("@var0", DbType.String));
                mCmd.Parameters.Add(new SQLiteParameter("@var1", DbType.String));
                mCmd.Parameters.Add(new SQLiteParameter("@var2", DbType.String));
                mCmd.Parameters.Add(new SQLiteParameter("@var3", DbType.String));
                mCmd.Parameters.Add(new SQLiteParameter("@var4", DbType.String));
                mCmd.Parameters.Add(new SQLiteParameter("@var5", DbType.Int32));
                mCmd.Parameters.Add(new SQLiteParameter("@var6", DbType.DateTime));
                mCmd.Parameters.Add(new SQLiteParameter("@var7", DbType.Int32));
                mCmd.Parameters.Add(new SQLiteParameter("@var8", DbType.String));
                mCmd.Parameters.Add(new SQLiteParameter("@var9", DbType.String));
                mCmd.Parameters.Add(new SQLiteParameter("@var10", DbType.Int32));
                // Index n feeds @varn and so the nth column, for example index 5 (UserType) goes
                // to user_type.
                mCmd.Parameters[0].Value = user.UserId;
                mCmd.Parameters[1].Value = user.Name;
                mCmd.Parameters[2].Value = user.PoliceId;
                mCmd.Parameters[3].Value = user.UserNumber;
                mCmd.Parameters[4].Value = user.Password;
                mCmd.Parameters[5].Value = user.UserType;
                mCmd.Parameters[6].Value = user.CreatTime;
                mCmd.Parameters[7].Value = user.IsAdmin;
                mCmd.Parameters[8].Value = user.IsSynch;
                mCmd.Parameters[9].Value = user.SynchMessage;
                mCmd.Parameters[10].Value = user.Active;
                mCmd.ExecuteNonQuery();

                tran.Commit();
                mCmd.Dispose();
                v = 0;
            }
            catch (SQLiteException ex)
            {
                // tran is still null if BeginTransaction itself threw, so rollback is attempted
                // only when a transaction exists.
                if (tran != null) tran.Rollback();
                v = -1;
                if (_SqliteHelper.sqliteConnection.State == ConnectionState.Closed)
                {
                    MessageBox.Show("数据库连接断开，请重启软件！");
                    return -1;
                }
                MessageBox.Show("EXCEPTION: " + ex.Message);
            }
            finally
            {
                // The finally block disposes the transaction on every path, including the early
                // return for a closed connection.
                if (tran != null) tran.Dispose();
            }
            return v;
        }

        /// <summary>
        /// 修改警号，警员编号和姓名
        /// </summary>
        /// <param name="id"></param>
        /// <param name="userId"></param>
        /// <param name="name"></param>
        /// <param name="policeId"></param>
        /// <param name="userNumber"></param>
        /// <returns></returns> 
        public int EditUser(long id, string userId, string name, string policeId, string userNumber)
        {
            // Returns 0 on success even when no row has this id, because the affected-row count is
            // not checked.
            int v = 0;
            try
            {
                // id is a long, so it is inserted as a number; the text fields go in as
                // parameters, with null turned into an empty string.
                string sqlStr = "UPDATE sys_user set user_id=@user_id,name=@name,police_id=@police_id, user_number = @user_number WHERE id=" + id; 
                SQLiteCommand mCmd = new SQLiteCommand(sqlStr, _SqliteHelper.sqliteConnection);
                mCmd.CommandTimeout = 0;
                mCmd.Parameters.AddWithValue("@user_id", userId ?? "");
                mCmd.Parameters.AddWithValue("@name", name ?? "");
                mCmd.Parameters.AddWithValue("@police_id", policeId ?? "");
                mCmd.Parameters.AddWithValue("@user_number", userNumber ?? "");
                mCmd.ExecuteNonQuery();
                mCmd.Dispose();
            }
            catch (SQLiteException ex)
            {
                // The SQLite error code becomes the return value unless the connection is closed,
                // in which case -1 is returned.
                v = ex.ErrorCode;
                if (_SqliteHelper.sqliteConnection.State == ConnectionState.Closed)
                {
                    MessageBox.Show("数据库连接断开，请重启软件！");
                    return -1;
                }
                MessageBox.Show("Update EXCEPTION: " + ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Update EXCEPTION: " + ex.Message);
                v = -1;
            }
            return v;
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="password"></param>
        /// <returns></returns> 
        public int editPassword(long userId, string password)
        {
            int v = 0;
            try
            {
                string sqlStr = "UPDATE sys_user set password=@password WHERE id=" + userId;
                SQLiteCommand mCmd = new SQLiteCommand(sqlStr, _SqliteHelper.sqliteConnection);
                mCmd.CommandTimeout = 0;
                mCmd.Parameters.AddWithValue("@password", password ?? "");
                // Returns the affected-row count, so 1 means the password changed and 0 means no
                // user has this id.
                v = mCmd.ExecuteNonQuery();
                mCmd.Dispose();
            }
            catch (SQLiteException ex)
            {
                // Unlike the other writers, this method does not check the connection state before
                // showing the error.
                v = ex.ErrorCode;
                MessageBox.Show("Update EXCEPTION: " + ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Update EXCEPTION: " + ex.Message);
                v = -1;
            }
            return v;
        }


        /// <summary>
        /// 根据用户名查询重复记录
        /// </summary>
        /// <param name="user_id"></param>
        /// <returns></returns>
        public int GetUserCountByUserId(string user_id)
        {
            int v = 0;
            try
            {
                SQLiteDataReader mReader = null;
                // Only active users are counted, so the user_id of a soft-deleted user can be
                // taken again; a result above 0 means the id is already in use.
                string cmdStr = "SELECT COUNT(*) FROM sys_user where active=1 and user_id = @user_id";
                SQLiteCommand cmd = new SQLiteCommand(cmdStr, _SqliteHelper.sqliteConnection);
                cmd.CommandTimeout = 0;
                cmd.Parameters.AddWithValue("@user_id", user_id ?? "");
                mReader = cmd.ExecuteReader(CommandBehavior.Default);
                if (mReader.Read())
                {
                    v = mReader.GetInt32(0);
                }
                mReader.Close();
            }
            catch (SQLiteException ex)
            {
                MessageBox.Show(ex.Message);
            }
            // Returns 0 on error as well, which callers would read as "no duplicate".
            return v;
        }


    //重设密码
    public int reSetPassword(long id)
    {
        int v = 0;
       
        try
        {
           // Sets the password to a fixed literal and returns 0 whether or not a row with this id
           // exists.
           string sqlStr = "UPDATE sys_user set password = '123456' WHERE id=" + id;
            SQLiteCommand mCmd = new SQLiteCommand(sqlStr, _SqliteHelper.sqliteConnection);
            mCmd.CommandTimeout = 0;
            mCmd.ExecuteNonQuery();
            mCmd.Dispose();
        }
        catch(SQLiteException ex)
        {
            v = ex.ErrorCode;
            if (_SqliteHelper.sqliteConnection.State == ConnectionState.Closed)
            {
                MessageBox.Show("数据库连接断开，请重启软件！");
                return -1;
            }
            MessageBox.Show("Update EXCEPTION: " + ex.Message);
        }
        catch (Exception ex)
        {
            MessageBox.Show("Update EXCEPTION: " + ex.Message);
            v = -1;
        }
        return v;
    }

    /// <summary>
    /// 删除用户
    /// </summary>
    /// <returns></returns> 
    public int Delete(long id)
    {
        int v = 0;
        try
        {
            // The row is kept with active=0, which hides it from GetCount, GetUsers,
            // GetUserCountByUserId and login.
            string sqlStr = "UPDATE sys_user set active=0 WHERE id=" + id; //逻辑删除操作
            SQLiteCommand mCmd = new SQLiteCommand(sqlStr, _SqliteHelper.sqliteConnection);
            mCmd.CommandTimeout = 0;
            mCmd.ExecuteNonQuery();
            mCmd.Dispose();
        }
        catch (SQLiteException ex)
        {
            v = ex.ErrorCode;
            if (_SqliteHelper.sqliteConnection.State == ConnectionState.Closed)
            {
                MessageBox.Show("数据库连接断开，请重启软件！");
                return -1;
            }
            MessageBox.Show("Delete EXCEPTION: " + ex.Message);

        }
        catch (Exception ex)
        {
            v = -1;
            MessageBox.Show("Delete EXCEPTION: " + ex.Message);
        }
        return v;
    }

        public DataTable GetUsers(int baseNum, int i)
        {
                // Column 6 of the result is IsSynch, which is replaced by a label in the loop
                // below.
                string sqlStr = "select id, user_id, name, police_id, user_number, creat_time,IsSynch  from sys_user where active=1 order by creat_time desc ";
                // Paging works as in the MySQL list: baseNum=10 and i=2 give "limit 10,10", which
                // is the second page of ten.
                sqlStr += "limit " + (baseNum * (i - 1)) + "," + baseNum + "";
                SQLiteCommand mCmd = new SQLiteCommand(sqlStr, _SqliteHelper.sqliteConnection);
                mCmd.CommandTimeout = 0;
                SQLiteDataAdapter sda = new SQLiteDataAdapter();
                sda.SelectCommand = mCmd;
                DataTable dt = new DataTable();
                try
                {
                    sda.Fill(dt);
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        // Only the value "0" means synced; any other value, including null or
                        // empty, is labelled not synced.
                        if (dt.Rows[j][6].ToString() == "0")
                            dt.Rows[j][6] = "同步成功";
                        else
                            dt.Rows[j][6] = "未同步";
                    }
                }
                catch (SQLiteException ex)
                {
                    if (_SqliteHelper.sqliteConnection.State == ConnectionState.Closed)
                    {
                        MessageBox.Show("数据库连接断开，请重启软件！");
                        return dt;
                    }
                    MessageBox.Show("GetUsersEXCEPTION: " + ex.Message);
                }
                catch (Exception ex)
                {
                    if (_SqliteHelper.sqliteConnection.State == ConnectionState.Closed)
                    {
                        MessageBox.Show("数据库连接断开，请重启软件！");
                        return dt;
                    }
                    MessageBox.Show("GetUsersEXCEPTION: " + ex.Message);
                }
            
            return dt;

        }
        /// <summary>
        /// 查询记录数量
        /// </summary>
        /// <returns></returns>
        public int GetCount()
        {
            // Counts the same active rows that GetUsers pages through, so callers can work out the
            // number of pages.
            int v = 0;
            try
            {
                SQLiteDataReader mReader = null;
                string cmdStr = "SELECT COUNT(*) FROM sys_user where active=1";
                SQLiteCommand cmd = new SQLiteCommand(cmdStr, _SqliteHelper.sqliteConnection);
                cmd.CommandTimeout = 0;
                mReader = cmd.ExecuteReader(CommandBehavior.Default);
                if (mReader.Read())
                {
                    v = mReader.GetInt32(0);
                }
                mReader.Close();
            }
            catch (SQLiteException ex)
            {
                if (_SqliteHelper.sqliteConnection.State == ConnectionState.Closed)
                {
                    MessageBox.Show("数据库连接断开，请重启软件！");
                    return v;
                }
                MessageBox.Show(ex.Message);
            }
            return v;
        }


        //登录
        public User login(User user)
        {
            try
            {
                // The select order fixes the reader indexes used below: 0 id, 1 user_id, 2 name, 3
                // password, 4 user_number.
                string strSql = "SELECT id,user_id,name,password,user_number FROM sys_user WHERE user_id=@user_id and active = 1";
                SQLiteCommand mCmd = new SQLiteCommand(strSql, _SqliteHelper.sqliteConnection);
                // The entered user_id is trimmed before lookup; a null UserId throws here, and the
                // catch turns that into a null result.
                mCmd.Parameters.Add("@user_id", DbType.AnsiString, 20).Value = user.UserId.Trim();
                SQLiteDataReader mReader = mCmd.ExecuteReader(CommandBehavior.Default);
                if (mReader.Read())
                {                    
                    if (!mReader.IsDBNull(3))
                    {
                        // The stored password must equal the given one exactly, case included; a
                        // missing row or a null stored password also gives null.
                        if (mReader.GetString(3) == user.Password)
                        {
                            if (!mReader.IsDBNull(0))
                            {
                                // On a match, Id, Name and UserNumber are copied into the caller's
                                // object; its other fields keep what the caller set.
                                user.Id = mReader.GetInt64(0);
                            }
                            if (!mReader.IsDBNull(2))
                            {
                                user.Name = mReader.GetString(2);
                            }
                            if (!mReader.IsDBNull(4))
                            {
                                user.UserNumber = mReader.GetString(4);
                            }
                        }
                        else
                            user = null;
                    }
                    else
                        user = null;
                }
                else
                {
                    user = null;
                }
                mReader.Close();
                mCmd.Dispose();
            }
            catch (Exception ex)
            {
                // Any failure is logged and turns into a null result, so callers see a database
                // error the same way as a failed login.
                LogHelper.WriteLog(MethodBase.GetCurrentMethod().DeclaringType, "登录catchError：" + ex.Message);
                user = null;
            }
            return user;
        }
    }
}
