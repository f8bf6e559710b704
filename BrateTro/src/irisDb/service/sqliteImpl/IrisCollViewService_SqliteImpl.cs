/*
 * Reads collection records from the iris_coll_view view through the connection held by
 * _SqliteHelper. None of these methods opens or closes that connection. GetColl returns one page
 * of rows with codes turned into display text, and GetCollCount counts rows under the same
 * caller-supplied filter, so together they drive paging. GetIrIdList lists IR_IDs still awaiting
 * upload, and GetIrisCollViewByIrid maps one row into an IrisCollView through ConvertToEntity.
 * Handled failures are reported in a message box or the log, and the method returns whatever it
 * had built.
 */
using BrateTro.irisDb.model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Security.Cryptography;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Reflection;


namespace BrateTro.irisDb.service.sqliteImpl
{
    /// <summary>
    /// 采集记录视图数据库访问类
    /// </summary>
    public class IrisCollViewService_SqliteImpl : IIrisCollViewService
    {

        /// <summary>
        /// baseNum is the page size and i a page number starting at 1; searchStr is appended
        /// verbatim after "where 1=1", so a filter must begin with a connector such as " and ", and
        /// an empty or null string leaves the query unfiltered.
        /// </summary>
        public DataTable GetColl(int baseNum, int i, string searchStr)
        {
            string sql = @"select IR_ID,S_ID,NAME, CARD_TYPE, ID_CARD_NO, COLUMN_3, COLL_TIME, COLL_REASON,FLG_UPLOAD from iris_coll_view where 1=1 ";
            if (searchStr != "")
                sql += searchStr;
            // The offset skips earlier pages: baseNum 20 and i 3 give "limit 40,20", rows 41 to 60
            // in newest-first coll_time order.
            sql = sql + " order by coll_time desc limit " + baseNum * (i - 1) + "," + baseNum;
            SQLiteCommand dt = new SQLiteCommand(sql, _SqliteHelper.sqliteConnection);
            dt.CommandTimeout = 0;

            SQLiteDataAdapter myda = new SQLiteDataAdapter();
            myda.SelectCommand = dt;
            DataTable userTable = new DataTable();
            try
            {
                myda.Fill(userTable);

                for (int j = 0; j < userTable.Rows.Count; j++)
                {
                    // CARD_TYPE and COLL_REASON are replaced by their cardType and collReason
                    // names; Enum.GetName yields null for an undefined value, and a non-numeric
                    // cell makes Convert.ToInt16 throw, leaving later rows unconverted.
                    userTable.Rows[j][3] = Enum.GetName(typeof(cardType), Convert.ToInt16(userTable.Rows[j][3].ToString()));
                    userTable.Rows[j][7] = Enum.GetName(typeof(collReason), Convert.ToInt16(userTable.Rows[j][7].ToString()));
                    // FLG_UPLOAD becomes a label: 0 not uploaded, 1 uploaded, 2 failed but
                    // retryable, 3 failed and not retryable; other values stay as they are.
                    if (userTable.Rows[j][8].ToString() == "0")
                        userTable.Rows[j][8] = "未上传";
                    else if (userTable.Rows[j][8].ToString() == "1")
                        userTable.Rows[j][8] = "已上传";
                    else if (userTable.Rows[j][8].ToString() == "2")
                        userTable.Rows[j][8] = "上传失败允许继续上传";
                    else if (userTable.Rows[j][8].ToString() == "3")
                        userTable.Rows[j][8] = "上传失败不允许继续上传";
                }
            }
            catch (SqlException ex)
            {
                // A closed connection is reported as lost and needing a restart; otherwise the
                // error is shown and the partly filled table is still returned.
                if (_SqliteHelper.sqliteConnection.State == ConnectionState.Closed)
                {
                    MessageBox.Show("数据库连接断开，请重启软件！");
                    return userTable;
                }

                MessageBox.Show("GetUsersEXCEPTION: " + ex.Message);
            }
            catch (Exception ex)
            {
                if (_SqliteHelper.sqliteConnection.State == ConnectionState.Closed)
                {
                    MessageBox.Show("数据库连接断开，请重启软件！");
                    return userTable;
                }
                MessageBox.Show("GetUsersEXCEPTION: " + ex.Message);
            }
            return userTable;
           
        }

        /// <summary>
        /// Uses the same filter convention as GetColl so the total matches what GetColl pages
        /// through; returns 0 when nothing is read or a SQLiteException is caught, while other
        /// exceptions reach the caller.
        /// </summary>
        public int GetCollCount(string searchStr)
        {
            int count = 0;
            try
            {
                SQLiteDataReader dr = null;

                string sql = "SELECT COUNT(*) FROM iris_coll_view where 1=1 ";

                 if (searchStr != "")
                    sql += searchStr;

                SQLiteCommand scmd = new SQLiteCommand(sql, _SqliteHelper.sqliteConnection);
                scmd.CommandTimeout = 0;
                dr = scmd.ExecuteReader(CommandBehavior.Default);
                if (dr.Read())
                {
                    count = dr.GetInt32(0);
                }
                dr.Close();
            }
            catch (SQLiteException ex)
            {
                if (_SqliteHelper.sqliteConnection.State == ConnectionState.Closed)
                {
                    MessageBox.Show("数据库连接断开，请重启软件！");
                    return count;
                }
                MessageBox.Show(ex.Message);
            }
            return count;
        }

        /// <summary>
        /// 从数据视图中获取未上传的数据
        /// date：2017-10-30
        /// </summary>
        /// <returns></returns>
        public List<string> GetIrIdList()
        {
            List<string> list = new List<string>();
            try
            {
                // Flags 0 and 2 are the not-uploaded and retryable-failure states labelled in
                // GetColl.
                string sql = "SELECT IR_ID FROM iris_coll_view WHERE FLG_UPLOAD = 0 or FLG_UPLOAD = 2";
                SQLiteCommand cmd = new SQLiteCommand(sql, _SqliteHelper.sqliteConnection);
                cmd.CommandTimeout = 0;
                SQLiteDataReader reader = cmd.ExecuteReader(CommandBehavior.Default);

                while (reader.Read())
                {
                    string irId = reader["IR_ID"].ToString();
                    list.Add(irId);
                }
                reader.Close();
                cmd.Dispose();
            }
            catch (SQLiteException ex)
            {
                // If reading fails midway, the IDs read so far are still returned.
                if (_SqliteHelper.sqliteConnection.State == ConnectionState.Closed)
                {
                    MessageBox.Show("数据库连接断开，请重启软件！");
                    return list;
                }
                MessageBox.Show("GetIrIdList Exception:" + ex.Message);
            }
            return list;
        }

        /// <summary>
        /// Returns a default-constructed IrisCollView when no row matches or an exception is
        /// caught; only the first matching row is mapped.
        /// </summary>
        public IrisCollView GetIrisCollViewByIrid(long irid)
        {
            IrisCollView irisDataCollModel = new IrisCollView();
            try
            {
                string sql = "SELECT * FROM iris_coll_view WHERE IR_ID=@irid";
                SQLiteCommand cmd = new SQLiteCommand(sql, _SqliteHelper.sqliteConnection);
                cmd.CommandTimeout = 0;
                cmd.Parameters.AddWithValue("@irid", irid);
                SQLiteDataAdapter myda = new SQLiteDataAdapter();
                myda.SelectCommand = cmd;
                DataTable irisDataCollDataTable = new DataTable();
                myda.Fill(irisDataCollDataTable);

                //判断是否有数据
                if (irisDataCollDataTable != null && irisDataCollDataTable.Rows.Count != 0)
                {
                    irisDataCollModel = ConvertToEntity<IrisCollView>(irisDataCollDataTable, irisDataCollDataTable.Rows[0]);
                }

                cmd.Dispose();
                myda.Dispose();
            }
            catch (Exception ex)
            {
                if (_SqliteHelper.sqliteConnection.State == ConnectionState.Closed)
                {
                    MessageBox.Show("数据库连接断开，请重启软件！");
                    return irisDataCollModel;
                }
                // Failures other than a closed connection go to the log instead of a message box.
                LogHelper.WriteLog(MethodInfo.GetCurrentMethod().DeclaringType, "获取上传视图失败：" + ex.Message);
            }
            return irisDataCollModel;
        }

        //DataTable转换成实体类
        private T ConvertToEntity<T>(DataTable dt, DataRow row) where T : new()
        {
            //创建T的一个实例
            T model = new T();
            try
            {
                DataColumnCollection columns = dt.Columns;
                int cols = columns.Count;
                int i, j;
                //IL中类型表达对象，类似java里的Class类,通过Gettype()或typeof()获得
                Type modelType = model.GetType();
                PropertyInfo[] props = modelType.GetProperties();
                for (i = 0; i < cols; i++)
                    for (j = 0; j < props.Length; j++)
                    {
                        // Names match ignoring case and underscores, so column IR_ID fits a
                        // property named IrId, irid or IR_ID; each column is tried against every
                        // property, so several matching properties all get set.
                        if (columns[i].ColumnName.ToLower().Replace("_", "") == props[j].Name.ToLower().Replace("_", ""))
                        {
                            if (props[j].PropertyType == typeof(int))
                            {
                                int value = 0;
                                try
                                {
                                    // A value that cannot be converted, DBNull included, leaves
                                    // the int property at 0.
                                    value = Convert.ToInt32(row[i]);
                                }
                                catch
                                {

                                }
                                props[j].SetValue(model, value, null);
                            }
                            else if (props[j].PropertyType == typeof(string) && row[i] == DBNull.Value)
                            {
                                // DBNull in a string property becomes an empty string rather than
                                // null.
                                props[j].SetValue(model, "", null);
                            }
                            else
                            {
                                object value = row[i] == DBNull.Value ? null : row[i];
                                // Other types receive the raw cell or null; if SetValue rejects
                                // the type, the outer catch shows the message and the model keeps
                                // only the properties set before that.
                                props[j].SetValue(model, value, null);
                            }
                        }
                    }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return model;
        }
    }
}
