/*
 * Writes the result of one upload attempt to the iris_data_coll row with the given IR_ID, setting
 * the status code, the upload user, the result text and the current local time. It returns 0 when
 * no exception occurs, even if no row matched, the MySqlException error code on a database error,
 * and -1 on a closed connection or any other exception.
 */
using BrateTro.irisDb.model;
using System;
using IrisCollect_LANVOTRO;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace BrateTro.irisDb.service.mySqlImpl
{
    public class IrisDataCollService_MysqlImpl : IIrisDataCollService
    {

        /// <summary>
        /// 更新采集数据的上传状态
        /// </summary>
        /// <returns></returns>
        public int UpdateColldata(long irid, string uploadCode, string upLoadUser, string resUpload)
        {

            int v = 0;
            try
            {
                DateTime UploadTime = DateTime.Now;
                string SqlStr = "UPDATE iris_data_coll set FLG_UPLOAD=@v1,UPLOAD_USER=@v2,UPLOAD_TIME=@v3, RES_UPLOAD=@v4 WHERE ir_id=@v5";
                MySqlCommand mCmd = new MySqlCommand(SqlStr, _MySqlHelper.mySqlConnection);
                mCmd.CommandTimeout = 0;
                mCmd.Parameters.AddWithValue("@v1", uploadCode);
                mCmd.Parameters.AddWithValue("@v2", upLoadUser);
                mCmd.Parameters.AddWithValue("@v3", UploadTime);
                mCmd.Parameters.AddWithValue("@v4", resUpload);
                mCmd.Parameters.AddWithValue("@v5", irid);
                mCmd.ExecuteNonQuery();
                mCmd.Dispose();
            }
            catch (MySqlException ex)
            {
                // The error code is kept as the return value unless the connection turns out to be
                // closed, in which case -1 is returned.
                v = ex.ErrorCode;
                if (_MySqlHelper.mySqlConnection.State == ConnectionState.Closed)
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
    }
}
