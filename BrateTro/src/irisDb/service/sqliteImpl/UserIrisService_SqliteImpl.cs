/*
 * Stores and reads people and their iris records in a SQLite database through the one shared
 * connection held by _SqliteHelper, across the tables sys_person, sys_person_ext, iris_data_coll
 * and iris_data. A person's ID links the tables: it is TARGET_ID in sys_person_ext and S_ID in
 * both iris tables, so deletes, updates and detail reads all key on it. Writers bind every value
 * as a named parameter and return 0 on success or -1 on failure, while readers return a count, a
 * generated number, or fill ref arguments. GetDetail turns DataTable rows into model objects
 * through ConvertToEntity, which pairs columns with properties by normalized name. Caught errors
 * are shown to the user in message boxes, and a dropped connection gets its own restart notice.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite;
using BrateTro.irisDb.service.sqliteImpl;
using BrateTro.irisDb.model;
using System.Reflection;


namespace BrateTro.irisDb.service.sqliteImpl
{
    /// <summary>
    /// Implements IUserIrisService with no fields of its own. Every method builds commands on
    /// _SqliteHelper.sqliteConnection, so that connection has to be open before any method here is
    /// called.
    /// </summary>
    public class UserIrisService_SqliteImpl : IUserIrisService
    {
        /// <summary>
        /// Counts sys_person rows whose DELFLAG is 0, the same marker AddPerson writes, so only
        /// people not flagged as deleted are counted. It returns 0 both for an empty table and
        /// after a SQLite error, which is shown in a message box first.
        /// </summary>
        public int GetCountOfPerson()
        {
            int PersonCount = 0;
            try
            {
                SQLiteDataReader dr = null;
                string strCmdSelect = "SELECT COUNT(*) FROM sys_person where DELFLAG=0";
                SQLiteCommand cmd = new SQLiteCommand(strCmdSelect, _SqliteHelper.sqliteConnection);
                // COUNT(*) always yields exactly one row, so Read succeeds whenever the query
                // itself runs.
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    PersonCount = dr.GetInt32(0);
                }
                dr.Close();
            }
            catch (SQLiteException SQLex)
            {
                MessageBox.Show(SQLex.Message);
            }
            return PersonCount;
        }

        /// <summary>
        /// Returns how many non-deleted sys_person rows carry the given ID card number, so 0 means
        /// the number is free and any positive value means it is taken. The input is trimmed first,
        /// so "  123 " matches a stored "123", but a stored value that has spaces will not match
        /// trimmed input. A null argument throws NullReferenceException at Trim, which is not a
        /// SQLiteException and so leaves the method.
        /// </summary>
        public int IsIDCardNoPresent(string sIDCardNo)
        {
            int cnt = 0;
            try
            {
                string strCmdSelect = "SELECT COUNT(*) FROM sys_person WHERE ID_CARD_NO=@IDCardNo and DELFLAG=0";
                SQLiteCommand cmd = new SQLiteCommand(strCmdSelect, _SqliteHelper.sqliteConnection);
                cmd.Parameters.Add("@IDCardNo", DbType.AnsiString, 100).Value = sIDCardNo.Trim();
                SQLiteDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    if (!dr.IsDBNull(0)) cnt = dr.GetInt16(0);
                }
                dr.Close();
                cmd.Dispose();
            }
            catch (SQLiteException SQLex)
            {
                // On a dropped connection the restart notice appears before the general error box,
                // so the user sees two messages, and the method still returns 0.
                if (_SqliteHelper.sqliteConnection.State == ConnectionState.Closed)
                {
                    MessageBox.Show("数据库连接断开，请重启软件！");
                }

                MessageBox.Show("IsIDCardNoPresentException:" + SQLex.Message);
            }
            return cnt;
        }

        /// <summary>
        /// Inserts the person into sys_person and a companion row into sys_person_ext, returning 0
        /// on success and -1 when a SQLiteException is caught. Other exception types are not caught
        /// here: the finally block disposes the transaction and the exception passes on to the
        /// caller.
        /// </summary>
        public int AddPerson(Person person, PersonExt personExt)
        {
            int Flag = -1;
            SQLiteTransaction tran = null;
            try
            {
                // tran is declared outside the try so that the catch and finally blocks can reach
                // it on every path.
                tran = _SqliteHelper.sqliteConnection.BeginTransaction();
                //Insert the record in the Person Table//
                string strSQL = "INSERT INTO sys_person (ID,DELFLAG,CREATETIME,NAME,SEX,ID_CARD_NO,REMARKS,NATION,BIRTHDAY,CARD_TYPE)values (@var1,@var2,@var3,@var4,@var5,@var6, @var7, @var8, @var9, @var10)";
                SQLiteCommand cmd = new SQLiteCommand(strSQL, _SqliteHelper.sqliteConnection);
                cmd.Transaction = tran;
                cmd.Parameters.Add(new SQLiteParameter("@var1", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var2", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var3", DbType.DateTime));
                cmd.Parameters.Add(new SQLiteParameter("@var4", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var5", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var6", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var7", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var8", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var9", DbType.Date));
                cmd.Parameters.Add(new SQLiteParameter("@var10", DbType.String));

                // Values are set by index, so index k must stay in step with @var(k+1) added
                // above; reordering either list writes values into the wrong columns.
                cmd.Parameters[0].Value = person.id;
                // DELFLAG is written as "0", the value that GetCountOfPerson and IsIDCardNoPresent
                // filter on, so a new person is counted and found immediately.
                cmd.Parameters[1].Value = "0";
                // CREATETIME comes from the local clock at insert time, not from any field of
                // person.
                cmd.Parameters[2].Value = DateTime.Now;
                cmd.Parameters[3].Value = person.name;
                cmd.Parameters[4].Value = person.sex;
                cmd.Parameters[5].Value = person.idCardNo;
                cmd.Parameters[6].Value = person.remarks;
                cmd.Parameters[7].Value = person.nation;
                cmd.Parameters[8].Value = person.birthday;
                cmd.Parameters[9].Value = person.cardType;
                cmd.ExecuteNonQuery();
                cmd.Dispose();
                //Insert the record in the SYS_PERSON_EXT Table//
                strSQL = "INSERT INTO sys_person_ext(ID, TARGET_ID, COLUMN_1, COLUMN_2, COLUMN_3, COLUMN_4, COLUMN_5, COLUMN_6, COLUMN_7)values (@var1,@var2,@var3,@var4,@var5,@var6, @var7, @var8, @var9)";
                cmd = new SQLiteCommand(strSQL, _SqliteHelper.sqliteConnection);
                cmd.Parameters.Add(new SQLiteParameter("@var1", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var2", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var3", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var4", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var5", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var6", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var7", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var8", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var9", DbType.String));

                // personExt.targetId is written exactly as given. GetDetail and Update find this
                // row by TARGET_ID equal to the person's ID, so only a targetId equal to person.id
                // makes the row reachable from those methods.
                cmd.Parameters[0].Value = personExt.id;
                cmd.Parameters[1].Value = personExt.targetId;
                cmd.Parameters[2].Value = personExt.column1;
                cmd.Parameters[3].Value = personExt.column2;
                cmd.Parameters[4].Value = personExt.column3;
                cmd.Parameters[5].Value = personExt.column4;
                cmd.Parameters[6].Value = personExt.column5;
                cmd.Parameters[7].Value = personExt.column6;
                cmd.Parameters[8].Value = personExt.column7;
                cmd.ExecuteNonQuery();
                // Commit is called only after both ExecuteNonQuery calls have returned, so an
                // exception in either insert skips it and reaches the rollback in the catch.
                tran.Commit();
                cmd.Dispose();
                Flag = 0;
            }
            catch (SQLiteException SQLEx)
            {
                // The rollback runs before the connection check. On a closed connection the method
                // returns -1 at once, and the finally block still disposes tran.
                tran.Rollback();
                Flag = -1;
                if (_SqliteHelper.sqliteConnection.State == ConnectionState.Closed)
                {
                    MessageBox.Show("数据库连接断开，请重启软件！");
                    return -1;
                }
                MessageBox.Show("AddPerson EXCEPTION: " + SQLEx.Message);
            }
            finally
            {
                // This finally runs on success, on the early return, and on exceptions that are
                // not SQLiteException, which continue to the caller after disposal.
                if (tran != null)
                {
                    tran.Dispose();
                }
            }
            return Flag;
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="personId"></param>
        /// <returns></returns>
        public int DeletePerson(long personId) {
            // Removes the person's sys_person row outright rather than setting DELFLAG, then
            // removes the rows in iris_data and iris_data_coll whose S_ID equals the same ID. The
            // three deletes run without a transaction, so if the second or third throws, the
            // earlier deletes stay done. Any exception yields -1, and on a closed connection the
            // restart notice replaces the error text.
            int Flag = -1;
            try
            {
                string strCmdSelect = "delete FROM sys_person WHERE ID=@Id";
                SQLiteCommand cmd = new SQLiteCommand(strCmdSelect, _SqliteHelper.sqliteConnection);
                cmd.Parameters.AddWithValue("@Id", personId);
                Flag = cmd.ExecuteNonQuery();
                cmd.Dispose();

                strCmdSelect = "DELETE FROM iris_data WHERE S_ID=@Id";
                cmd = new SQLiteCommand(strCmdSelect, _SqliteHelper.sqliteConnection);
                cmd.Parameters.AddWithValue("@Id", personId);
                Flag = cmd.ExecuteNonQuery();
                cmd.Dispose();
                strCmdSelect = "DELETE FROM iris_data_coll WHERE S_ID=@Id";
                cmd = new SQLiteCommand(strCmdSelect, _SqliteHelper.sqliteConnection);
                cmd.Parameters.AddWithValue("@Id", personId);
                Flag = cmd.ExecuteNonQuery();
                cmd.Dispose();
                // The rows-affected counts from the three statements are discarded here, so an ID
                // that matches nothing still returns 0.
                Flag = 0;
            }
            catch (Exception ex)
            {
                if (_SqliteHelper.sqliteConnection.State == ConnectionState.Closed)
                {
                    MessageBox.Show("数据库连接断开，请重启软件！");
                    return -1;
                }

                MessageBox.Show("EXCEPTION: " + ex.Message);
                Flag = -1;
            }
            return Flag;
        }
         /// <summary>
         ///  //获取人员基本信息
         /// </summary>
         /// <param name="personId"></param>
         /// <param name="person"></param>
         /// <param name="personExt"></param>
         /// <param name="irisDataColl"></param>
         /// <param name="irisData"></param>
         /// <returns></returns>
        public int GetDetail(long personId, ref Person person, ref PersonExt personExt, ref IrisDataColl irisDataColl, ref IrisData irisData)
        {
            // Each table gives only its first row. A ref argument keeps the value it was passed
            // with when its table has no row for this person. The method returns 0, or an error
            // code or -1 when a query fails.
            int Flag = 0;
            // The queries run in a fixed order: sys_person, sys_person_ext, iris_data_coll, then
            // iris_data. A failure part way leaves the ref arguments filled by earlier queries
            // already replaced. The first three use SELECT *, so ConvertToEntity sees every column
            // of those tables.
            try
            {
                string strCmdSelect = "SELECT * FROM sys_person WHERE ID=@Id";
                SQLiteCommand cmd = new SQLiteCommand(strCmdSelect, _SqliteHelper.sqliteConnection);
                cmd.Parameters.AddWithValue("@Id", personId);
                SQLiteDataAdapter SDA = new SQLiteDataAdapter();
                SDA.SelectCommand = cmd;
                DataTable dataTable = new DataTable();
                SDA.Fill(dataTable);
                if (dataTable != null && dataTable.Rows.Count != 0)
                {
                    // The whole table is passed so that ConvertToEntity can read column names from
                    // dt.Columns while taking values from the single row.
                    person = ConvertToEntity<Person>(dataTable, dataTable.Rows[0]);
                }
                cmd.Dispose();
                SDA.Dispose();
                //通过targetId 查询1：N目标扩展表
                strCmdSelect = "SELECT * FROM sys_person_ext WHERE TARGET_ID=@Id";
                cmd = new SQLiteCommand(strCmdSelect, _SqliteHelper.sqliteConnection);
                cmd.Parameters.AddWithValue("@Id", personId);
                SDA = new SQLiteDataAdapter();
                SDA.SelectCommand = cmd;
                dataTable = null;
                dataTable = new DataTable();
                SDA.Fill(dataTable);
                if (dataTable != null && dataTable.Rows.Count != 0)
                {
                    // With no ORDER BY, which of several sys_person_ext rows for this person comes
                    // first is left to SQLite.
                    personExt = ConvertToEntity<PersonExt>(dataTable, dataTable.Rows[0]);
                }
                cmd.Dispose();
                SDA.Dispose();
                //通过S_ID 查询采集表
                strCmdSelect = "SELECT * FROM iris_data_coll WHERE S_ID=@Id";
                cmd = new SQLiteCommand(strCmdSelect, _SqliteHelper.sqliteConnection);
                cmd.Parameters.AddWithValue("@Id", personId);
                SDA = new SQLiteDataAdapter();
                SDA.SelectCommand = cmd;
                dataTable = null;
                dataTable = new DataTable();
                SDA.Fill(dataTable);
                if (dataTable != null && dataTable.Rows.Count != 0)
                {
                    irisDataColl = ConvertToEntity<IrisDataColl>(dataTable, dataTable.Rows[0]);
                }
                cmd.Dispose();
                SDA.Dispose();

                //通过S_ID 查询人员虹膜信息表
                strCmdSelect = "SELECT IR_ID,S_ID,IRIS_L,IRIS_R,IMAGE_R1,IMAGE_L1,IMAGE_R2,IMAGE_L2,PATH_VIDEO FROM iris_data WHERE S_ID=@Id";
                cmd = new SQLiteCommand(strCmdSelect, _SqliteHelper.sqliteConnection);
                cmd.Parameters.AddWithValue("@Id", personId);
                SDA = new SQLiteDataAdapter();
                SDA.SelectCommand = cmd;
                dataTable = null; dataTable = new DataTable();
                SDA.Fill(dataTable);
                cmd.Dispose();
                SDA.Dispose();
                strCmdSelect = "SELECT IMAGE_L1_DATA,IMAGE_R1_DATA FROM iris_data WHERE S_ID=@Id";
                cmd = new SQLiteCommand(strCmdSelect, _SqliteHelper.sqliteConnection);
                cmd.Parameters.AddWithValue("@Id", personId);
                // The reader reads the two image-data columns from the first matching row.
                // GetValue(...).ToString() turns a NULL into an empty string because
                // DBNull.ToString returns "".
                SQLiteDataReader sdr= cmd.ExecuteReader();
                string imageL1 = "";
                string imageR1 = "";
                if (sdr.Read())
                {
                    imageL1= sdr.GetValue(0).ToString();
                    imageR1=sdr.GetValue(1).ToString();
                }
                sdr.Close();
                // A DataColumn created without a type holds strings. Adding it after Fill lets
                // ConvertToEntity set a property whose name, lower-cased with underscores removed,
                // is imagel1data.
                DataColumn column = new DataColumn();
                column.ColumnName = "IMAGE_L1_DATA";
                dataTable.Columns.Add(column);
                // A person with no iris_data row has no row 0 here, and irisData keeps the value
                // it was passed with.
                if (dataTable.Rows.Count != 0) dataTable.Rows[0]["IMAGE_L1_DATA"]=imageL1;

                column = new DataColumn();
                column.ColumnName = "IMAGE_R1_DATA";
                dataTable.Columns.Add(column);
                if (dataTable.Rows.Count != 0) dataTable.Rows[0]["IMAGE_R1_DATA"] = imageR1;
                if (dataTable != null && dataTable.Rows.Count != 0)
                {
                    irisData = ConvertToEntity<IrisData>(dataTable, dataTable.Rows[0]);
                }
                cmd.Dispose();
            }
            catch (SQLiteException SQLex)
            {
                // The SQLite error code becomes the return value only while the connection is
                // still open. A closed connection gets the restart notice and -1 instead.
                Flag = SQLex.ErrorCode;
                if (_SqliteHelper.sqliteConnection.State == ConnectionState.Closed)
                {
                    MessageBox.Show("数据库连接断开，请重启软件！");
                    return -1;
                }

                MessageBox.Show("GetDetail EXCEPTION: " + SQLex.Message);
            }
            catch (Exception ex)
            {
                // Catches non-SQLite failures, such as one raised while building an entity, and
                // returns -1 after showing the message.
                Flag = -1;
                MessageBox.Show("GetDetail EXCEPTION: " + ex.Message);
            }
            return Flag;
        }
        /// <summary>
        /// 更新 。。。
        /// </summary>
        /// <param name="person"></param>
        /// <param name="personExt"></param>
        /// <param name="irisDataColl"></param>
        /// <returns></returns>
        public int Update(Person person, PersonExt personExt, IrisDataColl irisDataColl)
        {
            // Rewrites one person's rows in sys_person, sys_person_ext and iris_data_coll, keying
            // all three on person.id (as ID, TARGET_ID and S_ID). personExt and irisDataColl
            // supply only column values; their own id fields are not read, and COLUMN_7 and every
            // column left out of the SET lists keep their stored values. Each UPDATE runs on its
            // own with no transaction: an UPDATE that matches no rows is not an error, and a
            // failure part way keeps the earlier updates. The method returns 0 on success and -1
            // on any exception.
            int Flag = -1;
            try
            {

                //Update the record in the SYS_PERSON Table//
                string strSQL = "UPDATE sys_person set NAME=@var1,SEX=@var2,ID_CARD_NO=@var3, "
                + "REMARKS = @var4,NATION=@var5,  BIRTHDAY=@var6,CARD_TYPE=@var7 WHERE ID=@Id";
                SQLiteCommand cmd = new SQLiteCommand(strSQL, _SqliteHelper.sqliteConnection);
                // @Id is added first, so index 0 is the key and indexes 1–7 carry @var1–@var7. The
                // SQL refers to parameters by name, but the index order here must match the Value
                // assignments below.
                cmd.Parameters.Add(new SQLiteParameter("@Id", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var1", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var2", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var3", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var4", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var5", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var6", DbType.Date));
                cmd.Parameters.Add(new SQLiteParameter("@var7", DbType.String));
                cmd.Parameters[0].Value = person.id;
                cmd.Parameters[1].Value = person.name;
                cmd.Parameters[2].Value = person.sex;
                cmd.Parameters[3].Value = person.idCardNo;
                cmd.Parameters[4].Value = person.remarks;
                cmd.Parameters[5].Value = person.nation;
                cmd.Parameters[6].Value = person.birthday;
                cmd.Parameters[7].Value = person.cardType;
                cmd.ExecuteNonQuery();
                cmd.Dispose();
                //Update the record in the SYS_PERSON_EXT Table//
                strSQL = "UPDATE sys_person_ext set COLUMN_1=@var1,COLUMN_2=@var2,COLUMN_3=@var3, "
                + "COLUMN_4=@var4,COLUMN_5=@var5,COLUMN_6=@var6 WHERE TARGET_ID=@Id";
                cmd = new SQLiteCommand(strSQL, _SqliteHelper.sqliteConnection);
                cmd.Parameters.Add(new SQLiteParameter("@Id", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var1", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var2", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var3", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var4", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var5", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var6", DbType.String));
                cmd.Parameters[0].Value = person.id;
                cmd.Parameters[1].Value = personExt.column1;
                cmd.Parameters[2].Value = personExt.column2;
                cmd.Parameters[3].Value = personExt.column3;
                cmd.Parameters[4].Value = personExt.column4;
                cmd.Parameters[5].Value = personExt.column5;
                cmd.Parameters[6].Value = personExt.column6;
                cmd.ExecuteNonQuery();
                cmd.Dispose();
                //Update the record in the Iris_DATA_COLL Table//
                strSQL = "UPDATE iris_data_coll set TEL1=@var1,TEL2=@var2,REASON_COLL_DESC=@var3, "
                + "FLG_FOCUS=@var4,FOCUS_END_DATE=@var5,FOCUS_REMARKS=@var6,COLL_PLACE=@var7,FLG_WO=@var8,FLG_FORCE_PERSON =@var9 WHERE S_ID=@Id";
                cmd = new SQLiteCommand(strSQL, _SqliteHelper.sqliteConnection);
                cmd.Parameters.Add(new SQLiteParameter("@Id", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var1", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var2", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var3", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var4", DbType.String));
                // @var5 (FOCUS_END_DATE) is bound as Date; every other value in this statement is
                // bound as a string.
                cmd.Parameters.Add(new SQLiteParameter("@var5", DbType.Date));
                cmd.Parameters.Add(new SQLiteParameter("@var6", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var7", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var8", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var9", DbType.String));
                cmd.Parameters[0].Value = person.id;
                cmd.Parameters[1].Value = irisDataColl.tel1;
                cmd.Parameters[2].Value = irisDataColl.tel2;
                cmd.Parameters[3].Value = irisDataColl.reasonCollDesc;
                cmd.Parameters[4].Value = irisDataColl.flgFocus;
                cmd.Parameters[5].Value = irisDataColl.focusEndDate;
                cmd.Parameters[6].Value = irisDataColl.focusRemarks;
                cmd.Parameters[7].Value = irisDataColl.collPlace;
                cmd.Parameters[8].Value = irisDataColl.flgWo;
                cmd.Parameters[9].Value = irisDataColl.flgForcePerson;
                cmd.ExecuteNonQuery();
                cmd.Dispose();

                Flag = 0;
            }

            catch (SQLiteException SQLex)
            {
                Flag = SQLex.ErrorCode;
                Flag = -1;
                if (_SqliteHelper.sqliteConnection.State == ConnectionState.Closed)
                {
                    MessageBox.Show("数据库连接断开，请重启软件！");
                    return -1;
                }

                MessageBox.Show("Update EXCEPTION: " + SQLex.Message);
            }
            catch (Exception ex)
            {
                Flag = -1;
                MessageBox.Show("Update EXCEPTION: " + ex.Message);
            }
            return Flag;
        }
        /// <summary>
        /// 采集信息单独入库
        /// </summary>
        /// <param name="irisDataColl">采集信息</param>
        /// <returns></returns>
        public int AddIrisDataColl(IrisDataColl irisDataColl)
        {
            // Inserts one iris_data_coll row of 32 columns inside its own transaction, returning 0
            // after commit and -1 after any exception, which is rolled back and shown. The row is
            // later found by GetDetail, Update and DeletePerson through S_ID, which is taken from
            // irisDataColl.sId.
            int Flag = -1;
            SQLiteTransaction tran = null;
            try
            {
                tran = _SqliteHelper.sqliteConnection.BeginTransaction();
                string strSQL = "INSERT INTO iris_data_coll(IR_ID,S_ID,TEL1,TEL2,FLG_CER," +
                 "COLL_NAME,COLL_ID,Q_L,Q_R,REASON_COLL_DESC,COLL_TYPE," +
                 "COLL_REASON,DEF_REASON,FLG_FORCE,FLG_SYNC,FLG_UPLOAD,FLG_FOCUS," +
                "FOCUS_END_DATE,FOCUS_REMARKS,COLL_PLACE,FLG_WO,COLL_WAY," +
                "IS_CER,COLL_TIME,ST_NAME, ST_TYPE,DEV_TYPE,DEV_CODE,DEV_FIRM,COLL_NUM,COLL_SPEND,FLG_FORCE_PERSON" +
                ")values(@var1,@var2,@var3,@var4,@var5,@var6, @var7, @var8, @var9, @var10, @var11, " +
                "@var12, @var13, @var14, @var15, @var16, @var17, @var18, @var19, @var20, @var21, @var22, " +
                "@var23, @var24, @var25, @var26, @var27, @var28, @var29, @var30, @var31, @var32)";
                SQLiteCommand cmd = new SQLiteCommand(strSQL, _SqliteHelper.sqliteConnection);
                cmd.Transaction = tran;
                cmd.Parameters.Add(new SQLiteParameter("@var1", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var2", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var3", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var4", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var5", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var6", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var7", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var8", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var9", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var10", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var11", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var12", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var13", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var14", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var15", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var16", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var17", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var18", DbType.DateTime));
                cmd.Parameters.Add(new SQLiteParameter("@var19", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var20", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var21", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var22", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var23", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var24", DbType.DateTime));

                cmd.Parameters.Add(new SQLiteParameter("@var25", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var26", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var27", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var28", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var29", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var30", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var31", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var32", DbType.String));

                // Index k maps to @var(k+1) and to the k-th column in the INSERT list. For
                // example, index 17 is FOCUS_END_DATE and index 23 is COLL_TIME, the two DateTime
                // parameters, and index 29 is COLL_NUM.
                cmd.Parameters[0].Value = irisDataColl.irId;
                cmd.Parameters[1].Value = irisDataColl.sId;
                cmd.Parameters[2].Value = irisDataColl.tel1;
                cmd.Parameters[3].Value = irisDataColl.tel2;
                cmd.Parameters[4].Value = irisDataColl.flgCer;
                cmd.Parameters[5].Value = irisDataColl.collName;
                cmd.Parameters[6].Value = irisDataColl.collId;
                cmd.Parameters[7].Value = irisDataColl.qL;
                cmd.Parameters[8].Value = irisDataColl.qR;
                cmd.Parameters[9].Value = irisDataColl.reasonCollDesc;
                cmd.Parameters[10].Value = irisDataColl.collType;
                cmd.Parameters[11].Value = irisDataColl.collReason;
                cmd.Parameters[12].Value = irisDataColl.defReason;
                cmd.Parameters[13].Value = irisDataColl.flgForce;
                cmd.Parameters[14].Value = irisDataColl.flgSync;
                cmd.Parameters[15].Value = irisDataColl.flgUpload;
                cmd.Parameters[16].Value = irisDataColl.flgFocus;
                cmd.Parameters[17].Value = irisDataColl.focusEndDate;
                cmd.Parameters[18].Value = irisDataColl.focusRemarks;
                cmd.Parameters[19].Value = irisDataColl.collPlace;
                cmd.Parameters[20].Value = irisDataColl.flgWo;
                cmd.Parameters[21].Value = irisDataColl.collWay;
                cmd.Parameters[22].Value = irisDataColl.isCer;
                cmd.Parameters[23].Value = irisDataColl.collTime;
                cmd.Parameters[24].Value = irisDataColl.stName;
                cmd.Parameters[25].Value = irisDataColl.stType;
                cmd.Parameters[26].Value = irisDataColl.devType;
                cmd.Parameters[27].Value = irisDataColl.devCode;
                cmd.Parameters[28].Value = irisDataColl.devFirm;
                cmd.Parameters[29].Value = irisDataColl.collNum;
                cmd.Parameters[30].Value = irisDataColl.collSpend;
                cmd.Parameters[31].Value = irisDataColl.flgForcePerson;
                cmd.ExecuteNonQuery();
                tran.Commit();
                cmd.Dispose();

                Flag = 0;
            }
            catch (Exception ex)
            {
                Flag = -1;
               
                // The rollback precedes the closed-connection check, so the transaction is undone
                // before the early return of -1, and the finally block still disposes it.
                tran.Rollback();
                if (_SqliteHelper.sqliteConnection.State == ConnectionState.Closed)
                {
                    MessageBox.Show("数据库连接断开，请重启软件！");
                    return -1;
                }
                MessageBox.Show("AddIrisDataColl EXCEPTION: " + ex.Message);
            }
            finally
            {
                if (tran!=null)
                {
                    tran.Dispose();
                }
            }
            return Flag;
        }
        /// <summary>
        /// 单独虹膜数据入库
        /// </summary>
        /// <returns></returns>
        public int AddIrisData(IrisData irisData)
        {
            // Inserts one iris_data row in a transaction, including IMAGE_L1_DATA and
            // IMAGE_R1_DATA, which GetDetail reads back through a separate reader rather than the
            // adapter. All 11 values are bound as strings; the method returns 0 after commit and
            // -1 after a rollback on any exception.
            int Flag = -1;
            SQLiteTransaction tran = null;
            try
            {
                tran = _SqliteHelper.sqliteConnection.BeginTransaction();
                //Insert the record in the IRIS_DATA Table//
                string strSQL = "INSERT INTO iris_data(IR_ID,S_ID,IRIS_L,IRIS_R,PATH_VIDEO,IMAGE_L1,IMAGE_L2,IMAGE_R1,IMAGE_R2,IMAGE_L1_DATA,IMAGE_R1_DATA)" +
               "values(@var1,@var2,@var3,@var4,@var5,@var6, @var7, @var8, @var9, @var10, @var11)";
                SQLiteCommand cmd = new SQLiteCommand(strSQL, _SqliteHelper.sqliteConnection);
                cmd.Transaction = tran;
                cmd.Parameters.Add(new SQLiteParameter("@var1", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var2", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var3", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var4", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var5", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var6", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var7", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var8", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var9", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var10", DbType.String));
                cmd.Parameters.Add(new SQLiteParameter("@var11", DbType.String));

                cmd.Parameters[0].Value = irisData.irId;
                cmd.Parameters[1].Value = irisData.sId;
                cmd.Parameters[2].Value = irisData.irisL;
                cmd.Parameters[3].Value = irisData.irisR;
                cmd.Parameters[4].Value = irisData.pathVideo;
                cmd.Parameters[5].Value = irisData.imageL1;
                cmd.Parameters[6].Value = irisData.imageL2;
                cmd.Parameters[7].Value = irisData.imageR1;
                cmd.Parameters[8].Value = irisData.imageR2;
                cmd.Parameters[9].Value = irisData.imageL1Data;
                cmd.Parameters[10].Value = irisData.imageR1Data;
                cmd.ExecuteNonQuery();
                tran.Commit();
                cmd.Dispose();
                Flag = 0;
            }
            catch (Exception SQLEx)
            {
                tran.Rollback();
                Flag = -1;
                if (_SqliteHelper.sqliteConnection.State == ConnectionState.Closed)
                {
                    MessageBox.Show("数据库连接断开，请重启软件！");
                    return -1;
                }

                MessageBox.Show("EXCEPTION: " + SQLEx.Message);
            }
            finally
            {
                if (tran != null)
                {
                    tran.Dispose();
                }
            }

            return Flag;
        }
        /// <summary>
        /// Builds a T from one row by pairing each column with every public property whose name is
        /// equal once both are lower-cased and stripped of underscores; for example, column
        /// ID_CARD_NO pairs with a property named IdCardNo. Columns with no matching property are
        /// skipped. Only properties are searched, so public fields of T are never set.
        /// </summary>
        private T ConvertToEntity<T>(DataTable dt, DataRow row) where T : new()
        {
            T modelInstance = new T();
            try
            {
                //此处是将传过来的一系列数据转换成实体字段
                //此循环遍历所有列，列的取值 row[int or string]
                DataColumnCollection columns = dt.Columns;
                int columnCount = columns.Count;
                int i, j;
                Type ctype = modelInstance.GetType();
                PropertyInfo[] pis = ctype.GetProperties();
                // Columns drive the outer loop, so if two columns normalize to the same property
                // name, the later column's value is the one left in place.
                for (i = 0; i < columnCount; i++)
                {
                    for (j = 0; j < pis.Length; j++)
                    {
                        if (columns[i].ColumnName.ToLower().Replace("_", "") == pis[j].Name.ToLower().Replace("_", ""))
                        {
                            //此处要进行数据类型转换
                            if (pis[j].PropertyType == typeof(System.Int32))
                            {
                                int intData = 0;
                                try
                                {
                                    intData = Convert.ToInt32(row[i]);
                                }
                                catch { }
                                pis[j].SetValue(modelInstance, intData, null);
                            }
                            else if (pis[j].PropertyType == typeof(System.String) && row[i] == DBNull.Value)
                            {
                                pis[j].SetValue(modelInstance, "", null);
                            }
                            else
                            {
                                // Other property types get the raw column value, or null for NULL.
                                // If the value's type does not fit the property, SetValue throws,
                                // the outer catch shows the message, and the partly filled
                                // instance is returned with the remaining columns unset.
                                object val = (row[i] == DBNull.Value) ? null : row[i];
                                pis[j].SetValue(modelInstance, val, null);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            return modelInstance;
        }

        /// <summary>
        /// Builds the next collection number as "HM" + the trimmed DeptCode setting + today's
        /// yyyyMMdd + a six-digit sequence. It takes the largest COLL_NUM in iris_data_coll by text
        /// comparison, reads characters 14–21 as its date and 22–27 as its sequence. Those offsets
        /// line up with this layout only when "HM" plus DeptCode is 14 characters long. The method
        /// returns "" after a message if the query or the parsing throws.
        /// </summary>
        public string getCollNum()
        {
            string sCollNum = "";
            // This line is outside the try, so an exception here, such as Trim on a null setting,
            // reaches the caller.
            string sColl = "HM" + ConfigHelper.GetAppConfig("DeptCode").Trim();
            SQLiteDataReader dr = null;
            try
            {

                string strCmdSelect = "select max(COLL_NUM) from iris_data_coll";
                SQLiteCommand cmd = new SQLiteCommand(strCmdSelect, _SqliteHelper.sqliteConnection);
                cmd.ExecuteNonQuery();
                dr = cmd.ExecuteReader();
                if (dr.Read() && !dr.IsDBNull(0))
                {
                    // Example: if characters 14–21 equal today's yyyyMMdd and characters 22–27 are
                    // "000041", the result is the prefix + today + "000042". A stored value
                    // shorter than 28 characters makes Substring throw, and the catch leaves "" as
                    // the result.
                    String CollNum = dr.GetString(0).Substring(14, 8);
                    if (CollNum == DateTime.Now.ToString("yyyyMMdd"))
                    {
                        // The "000000" format pads to six digits but does not cap the value:
                        // 999999 + 1 gives "1000000", which is seven digits.
                        sCollNum = sColl + CollNum + (Convert.ToInt64(dr.GetString(0).Substring(22, 6)) + 1).ToString("000000");
                    }
                    else
                    {
                        // When the stored maximum carries an earlier date, or any text other than
                        // today's date at that position, the sequence restarts at 000001 for
                        // today.
                        sCollNum = sColl + DateTime.Now.ToString("yyyyMMdd") + "000001";

                    }
                }
                else
                {
                    // An empty table, or a NULL maximum, also starts today's sequence at 000001.
                    sCollNum = sColl + DateTime.Now.ToString("yyyyMMdd") + "000001";
                }

            }
            catch (Exception ex)
            {
                if (_SqliteHelper.sqliteConnection.State == ConnectionState.Closed)
                {
                    MessageBox.Show("数据库连接断开，请重启软件！");
                }
                MessageBox.Show("getCollNum catch error:" + ex.Message);
            }
            finally
            {
                // The finally block closes the reader on every path, including after a parsing
                // exception, so the shared connection is not left with an open reader.
                if (dr != null)
                {
                    dr.Close();
                    dr.Dispose();
                }
            }
            return sCollNum;

        }
    }
}
