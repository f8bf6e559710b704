/*
 * Writes upload results back to the iris_data_coll table through the connection held by
 * _SqliteHelper.
 */
using System;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Windows.Forms;
using System.Data;

namespace BrateTro.irisDb.service.sqliteImpl
{
    /// <summary>
    /// 虹膜数据采集表数据库访问类
    /// </summary>
    public class IrisDataCollService_SqliteImpl: IIrisDataCollService
    {
        /// <summary>
        /// 根据irid更新虹膜数据采集表的上传信息
        /// </summary>
        /// <returns>返回更新的数量</returns>
        public int UpdateColldata(long irid, string uploadCode, string upLoadUser,string resUpload)
        {
            // The result mixes outcomes: the number of rows updated (0 when no row has this
            // ir_id), the SQLiteException error code, or -1 when the connection is closed or any
            // other exception is caught.
            int n = 0;
            try
            {
                // The upload time comes from the local clock here, not from the caller.
                DateTime uploadTime = DateTime.Now;
                string sql = "UPDATE iris_data_coll set FLG_UPLOAD=@v1,UPLOAD_USER=@v2,UPLOAD_TIME=@v3, RES_UPLOAD=@v4 WHERE ir_id=@v5";

                SQLiteCommand cmd = new SQLiteCommand(sql, _SqliteHelper.sqliteConnection);
                cmd.CommandTimeout = 0;
                cmd.Parameters.AddWithValue("@v1", uploadCode);
                cmd.Parameters.AddWithValue("@v2", upLoadUser);
                cmd.Parameters.AddWithValue("@v3", uploadTime);
                cmd.Parameters.AddWithValue("@v4", resUpload);
                cmd.Parameters.AddWithValue("@v5", irid);

                // The typed parameters below replace the ones above, which would otherwise stay
                // bound under the same names.
                cmd.Parameters.Clear();
                // Each parameter gets an explicit DbType before its value is assigned by position;
                // indexes 0 to 4 follow the order of Add, so @v1 to @v5 must keep this order.
                cmd.Parameters.Add(new SQLiteParameter("@v1", System.Data.DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@v2", System.Data.DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@v3", System.Data.DbType.DateTime));
                cmd.Parameters.Add(new SQLiteParameter("@v4", System.Data.DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@v5", System.Data.DbType.String));
                cmd.Parameters[0].Value = uploadCode;
                cmd.Parameters[1].Value = upLoadUser;
                cmd.Parameters[2].Value = uploadTime;
                cmd.Parameters[3].Value = resUpload;
                cmd.Parameters[4].Value = irid;

                n = cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (SQLiteException ex)
            {
                // The error code stays as the result unless the connection proves to be closed, in
                // which case -1 is returned after the restart message.
                n = ex.ErrorCode;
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
                n = -1;
            }
            return n;
        }

    }
}
