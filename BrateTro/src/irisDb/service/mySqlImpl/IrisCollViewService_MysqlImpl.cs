/*
 * Reads rows from the iris_coll_view view over the shared MySQL connection in _MySqlHelper. It
 * offers a paged list with readable labels, a row count, the IR_IDs still waiting for upload, and
 * one row mapped onto an IrisCollView. GetColl and GetCollCount append the same kind of searchStr
 * fragment after "where 1=1", so a caller can pair a page with the total for the same filter.
 * GetIrisCollViewByIrid passes its row to the private ConvertToEntity, which matches columns to
 * properties by name. Errors are shown in message boxes or logged rather than thrown, and each
 * method then returns what it has built so far.
 */
using BrateTro.irisDb.model;
using System;
using System.Collections.Generic;
using System.Linq;
using IrisCollect_LANVOTRO;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace BrateTro.irisDb.service.mySqlImpl
{
    public class IrisCollViewService_MysqlImpl : IIrisCollViewService
    {
        /// <summary>
        /// 获取采集数据列表
        /// </summary>
        /// <returns></returns>
        public DataTable GetColl(int baseNum, int i, string searchStr)
        {
            // The "where 1=1" lets searchStr be appended as it is, so a non-empty searchStr must
            // start with its own connector such as AND for the SQL to parse.
            string sqlStr = "select IR_ID,S_ID,NAME, CARD_TYPE, ID_CARD_NO, COLUMN_3, COLL_TIME, COLL_REASON,FLG_UPLOAD from iris_coll_view where 1=1 ";
            // Only the empty string is skipped; a null searchStr also adds no text, because
            // concatenating null appends nothing.
            if (searchStr != "")
                sqlStr += searchStr;
            // Page numbers start at 1 and the offset is baseNum*(i-1): with baseNum=20 and i=3
            // this gives "limit 40,20", which returns rows 41 to 60 in newest-first order of
            // coll_time.
            sqlStr += " order by coll_time desc limit " + (baseNum * (i - 1)) + "," + baseNum + "";
            MySqlCommand mCmd = new MySqlCommand(sqlStr, _MySqlHelper.mySqlConnection);
            // A CommandTimeout of 0 removes the time limit, so a slow query waits instead of
            // timing out.
            mCmd.CommandTimeout = 0;
            MySqlDataAdapter sda = new MySqlDataAdapter();
            sda.SelectCommand = mCmd;
            DataTable dt = new DataTable();
            try
            {
                sda.Fill(dt);
                for (int k = 0; k < dt.Rows.Count; k++)
                {
                    // Indexes follow the select list, where 3 is CARD_TYPE, 7 is COLL_REASON and 8
                    // is FLG_UPLOAD; the stored numeric codes are swapped for enum member names,
                    // and a code with no matching member gives null.
                    dt.Rows[k][3] = Enum.GetName(typeof(cardType), Convert.ToInt16(dt.Rows[k][3].ToString()));
                    dt.Rows[k][7] = Enum.GetName(typeof(collReason), Convert.ToInt16(dt.Rows[k][7].ToString()));
                    // Upload codes 0 to 3 become labels for not uploaded, uploaded, upload failed
                    // but retry allowed, and upload failed with no retry; any other value is left
                    // as stored.
                    if (dt.Rows[k][8].ToString() == "0")
                        dt.Rows[k][8] = "未上传";
                    else if (dt.Rows[k][8].ToString() == "1")
                        dt.Rows[k][8] = "已上传";
                    else if (dt.Rows[k][8].ToString() == "2")
                        dt.Rows[k][8] = "上传失败允许继续上传";
                    else if (dt.Rows[k][8].ToString() == "3")
                        dt.Rows[k][8] = "上传失败不允许继续上传";
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // A closed connection shows a restart prompt and returns the table as far as it
                // was filled; otherwise the error text is shown and the same table is returned
                // below.
                if (_MySqlHelper.mySqlConnection.State == ConnectionState.Closed)
                {
                    MessageBox.Show("数据库连接断开，请重启软件！");
                    return dt;
                }
                MessageBox.Show("GetUsersEXCEPTION: " + ex.Message);
            }
            catch (Exception ex)
            {
                // Any other failure, such as a code that Convert.ToInt16 cannot parse, is handled
                // the same way, so later rows keep their raw values.
                if (_MySqlHelper.mySqlConnection.State == ConnectionState.Closed)
                {
                    MessageBox.Show("数据库连接断开，请重启软件！");
                    return dt;
                }
                MessageBox.Show("GetUsersEXCEPTION: " + ex.Message);
            }
            return dt;
        }

        /// <summary>
        /// 获取采集数据记录数量
        /// </summary>
        /// <returns></returns>
        public int GetCollCount(string searchStr)
        {
            // Stays 0 when the query returns no row or fails, so callers see an empty result
            // rather than an error.
            int v = 0;
            try
            {
                MySqlDataReader mReader = null;
                string cmdStr = "SELECT COUNT(*) FROM iris_coll_view where 1=1 ";
                if (searchStr != "")
                    cmdStr += searchStr;
                MySqlCommand cmd = new MySqlCommand(cmdStr, _MySqlHelper.mySqlConnection);
                cmd.CommandTimeout = 0;
                mReader = cmd.ExecuteReader(CommandBehavior.Default);
                // COUNT(*) always yields exactly one row, and its first column holds the total for
                // the same filter that GetColl pages through.
                if (mReader.Read())
                {
                    v = mReader.GetInt32(0);
                }
                mReader.Close();
            }
            catch (MySqlException ex)
            {
                if (_MySqlHelper.mySqlConnection.State == ConnectionState.Closed)
                {
                    MessageBox.Show("数据库连接断开，请重启软件！");
                    return v;
                }
                MessageBox.Show(ex.Message);
            }
            return v;
        }


        /// <summary>
        /// 获取待上传的IrId
        /// </summary>
        /// <returns></returns>
        public List<string> GetIrIdList()
        {
            List<string> data = new List<string>();
            try
            {
                // Codes 0 and 2 are the not-uploaded and retry-allowed states labelled in GetColl;
                // codes 1 and 3 are left out because those rows are done or must not be sent
                // again.
                string cmdStr = "SELECT IR_ID FROM iris_coll_view WHERE FLG_UPLOAD = 0 or FLG_UPLOAD = 2";
                MySqlCommand mCmd = new MySqlCommand(cmdStr, _MySqlHelper.mySqlConnection);
                mCmd.CommandTimeout = 0;
                MySqlDataReader mReader = mCmd.ExecuteReader(CommandBehavior.Default);
                while (mReader.Read())
                {
                    // IR_ID is returned as text through ToString, so callers need to parse it
                    // before calling GetIrisCollViewByIrid, which takes a long.
                    string IrId = mReader["IR_ID"].ToString();
                    data.Add(IrId);
                }
                mReader.Close();
                mCmd.Dispose();
            }
            catch (MySqlException ex)
            {
                if (_MySqlHelper.mySqlConnection.State == ConnectionState.Closed)
                {
                    MessageBox.Show("数据库连接断开，请重启软件！");
                    return data;
                }
                MessageBox.Show("GetIrIdList Exception:" + ex.Message);
            }
            return data;
        }

        /// <summary>
        /// 根据IrId获取视图
        /// </summary>
        /// <param name="irid"></param>
        /// <returns></returns>
        public IrisCollView GetIrisCollViewByIrid(long irid)
        {
            // A default object is returned when no row matches or the query fails, so callers
            // cannot tell "not found" from an error by the result alone.
            IrisCollView IrisCollViewItem = new IrisCollView();
            try
            {
                string cmdStr = "SELECT * FROM iris_coll_view WHERE IR_ID=@irid";
                MySqlCommand mCmd = new MySqlCommand(cmdStr, _MySqlHelper.mySqlConnection);
                mCmd.CommandTimeout = 0;
                mCmd.Parameters.AddWithValue("@irid", irid);
                MySqlDataAdapter sda = new MySqlDataAdapter();
                sda.SelectCommand = mCmd;
                DataTable dt = new DataTable();
                sda.Fill(dt);
                if (dt != null && dt.Rows.Count != 0)
                {
                    // Only the first matching row is mapped; any further rows with the same IR_ID
                    // are ignored.
                    IrisCollViewItem = ConvertToEntity<IrisCollView>(dt, dt.Rows[0]);
                }
                mCmd.Dispose();
                sda.Dispose();
            }
            catch (Exception ex)
            {
                if (_MySqlHelper.mySqlConnection.State == ConnectionState.Closed)
                {
                    MessageBox.Show("数据库连接断开，请重启软件！");
                    return IrisCollViewItem;
                }
                // Unlike the other methods, errors that leave the connection open are logged
                // rather than shown to the user.
                LogHelper.WriteLog(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType, "获取上传视图失败：" + ex.Message);
            }
            return IrisCollViewItem;
        }

        /// <summary>
        /// datatable转换为entity
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dt">源数据table</param>
        /// <param name="row"></param>
        /// <returns></returns>
        private T ConvertToEntity<T>(DataTable dt, DataRow row) where T : new()

        {
            // Each column is compared with each property after both names are lowercased and
            // stripped of underscores, so column IR_ID and property IrId both become "irid" and
            // match.
            T t = new T();

            try
            {
                // 获得此模型的公共属性
                DataColumnCollection columns = dt.Columns;
                int columnCount = columns.Count;
                int i, j;

                Type type = t.GetType();
                System.Reflection.PropertyInfo[] parr = type.GetProperties();

                for (i = 0; i < columnCount; i++)
                {
                    for (j = 0; j < parr.Length; j++)
                    {
                        //给需要赋值的属性进行赋值

                        //把对象属性名 全部替换为小写再进行匹配(因为db表字段名是小写且不分大小写 这是一个小技巧) 如UserId  userid
                        if (columns[i].ColumnName.ToLower().Replace("_", "") == parr[j].Name.ToLower().Replace("_", ""))
                        {
                            // int properties get 0 when the value cannot be converted, DBNull
                            // included, because the inner catch swallows the failure.
                            if (parr[j].PropertyType == typeof(int))
                            {
                                int intResult = 0;
                                try
                                {
                                    intResult = Convert.ToInt32(row[i]);
                                }
                                catch { }
                                parr[j].SetValue(t, intResult, null);
                            }
                            else if (parr[j].PropertyType == typeof(string) && row[i] == System.DBNull.Value)
                            {
                                // A DBNull value in a string property becomes an empty string
                                // rather than null.
                                parr[j].SetValue(t, "", null);
                            }
                            else
                            {
                                // Other property types receive the raw value or null. If SetValue
                                // rejects the type, the outer catch shows the message and the
                                // partly filled object is still returned.
                                object value = row[i] == System.DBNull.Value ? null : row[i];
                                parr[j].SetValue(t, value, null);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            return t;
        }
    }
}
