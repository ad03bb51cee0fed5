/*
 * Entry point. It runs the rss.sql script through DBHelper when rss.dat is absent from the
 * application directory, then starts the main window.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SQLiteSimpleDB;

namespace RSS
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点
        /// </summary>
        [STAThread]
        static void Main()
        {
            //数据库不存在时按 rss.sql 创建
            string strBase = AppDomain.CurrentDomain.BaseDirectory;
            // Paths use the application base directory, not the working directory, so launching
            // from elsewhere finds the same files.
            if (!File.Exists(Path.Combine(strBase, "rss.dat")))
            {
                DBHelper.ExecuteNonQuery(File.ReadAllText(Path.Combine(strBase, "rss.sql")));
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
