using System;
using System.Windows.Forms;
using BrateTro.irisDb;

namespace BrateTro
{
    static class Program
    {
        /// <summary>
        /// 打开数据库，进入登录界面
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                _SqliteHelper.sqliteConnection.ToString();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(Program), "数据库打开失败：" + ex.Message);
                MessageBox.Show("数据库打开失败：" + ex.Message);
                return;
            }
            Application.Run(new FormLogin());
        }
    }
}
