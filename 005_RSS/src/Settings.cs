/*
 * Holds the program's user preferences as one serializable object stored in settings.dat beside
 * the executable, and defines the argument passed with page-change events. CreateInstanse loads
 * the stored object and falls back to a default instance when the file is missing or unreadable.
 * Callers change properties and then call Save to write the whole object back to the same file.
 */
using System;



using RSS.Model;

using System.IO;

using System.Windows.Forms;


namespace RSS
{
    /// <summary>
    /// 配置文件
    /// </summary>
    [Serializable]
    public class Settings
    {
       /// <summary>
       /// The path is anchored to the application base directory, so every load and save uses the
       /// same file whatever the current working directory is.
       /// </summary>
       static   string  strFilePath =Path.Combine(AppDomain.CurrentDomain.BaseDirectory,"settings.dat");
        int m_pageSize = 30;//每页记录数
        //设置更新间隔时间，单位为分钟
        int m_UpdateTime=10;

        int m_TipTime = 5;
        //提示的共享文件夹文件数
        int m_tipPageSize = 10;

        public static  Settings  CreateInstanse()
        {
            if (File.Exists(Settings.strFilePath))
            {
                byte[] data;
                Settings set;
                 // Any failure while reading or converting the data is swallowed and replaced by a
                 // default instance, including an InvalidCastException when the stored object is
                 // not a Settings, so a corrupt file never blocks startup.
                 try
                {
                   data = SerializeHelper.ReadFile(Settings.strFilePath);
                   set = (Settings)SerializeHelper.DeserializeObject(data);
                }
                catch
                {
                    set = new Settings();
                }

                return set;      

            }
                
          
            else
                return new Settings();
         }

        /// <summary>
        /// Writes to the same path that CreateInstanse reads.
        /// </summary>
        public void Save()
        {
            byte[] data = SerializeHelper.SerializeObject(this);

            SerializeHelper.WriteFile(data,Settings.strFilePath);


        }

        /// <summary>
        /// 皮肤文件路径
        /// </summary>
        public string SkinFile
        {
            get{return m_skin;}
            set { m_skin = value;}

        }
        /// <summary>
        ///每页记录数
        /// </summary>
        public int PageSize
        {

            get { return m_pageSize; }
            set { m_pageSize = value; }


        }

        /// <summary>
        /// /设置更新间隔时间，单位为分钟
        /// </summary>
        public int UpdateTime
        {
            get { return m_UpdateTime; }
            set { m_UpdateTime = value; }


        }

        public int TipTime
        {

            get { return m_TipTime; }
            set { m_TipTime = value; }

        }

        /// <summary>
        /// 提示的共享文件夹文件数
        /// </summary>

        public int TipPageSize
        {

            get { return m_tipPageSize; }
            set { m_tipPageSize = value; }


        }

        bool m_AutoRun = true;

        public bool AutoRun
        {
            get { return m_AutoRun; }
            set { m_AutoRun = value; }

        }

        /// <summary>
        /// The default skin path is relative, unlike the settings file path.
        /// </summary>
        string m_skin = @"skin\Diamond\DiamondGreen.ssk";


        /// <summary>
        /// 0: 用外部浏览器打开
        /// 1：用内部浏览器打开
        /// </summary>
        private int m_OpenType;
        /// <summary>
        /// The setter accepts any int, though only 0 and 1 have a stated meaning.
        /// </summary>
        public int OpenType
        {
            get { return m_OpenType; }
            set { m_OpenType = value; }
        }

        private bool m_SaveToLocal;
        public bool SaveToLocal
        {
            get { return m_SaveToLocal; }
            set { m_SaveToLocal = value; }
        }

    }

    /// <summary>
    /// 页面变动事件时传递的参数
    /// </summary>
    public class EventPagingArg : EventArgs
    {
        /// <summary>
        /// 当前页
        /// </summary>
        public int NowPage
        {
            get { return _intPageIndex; }
        }
        int _intPageIndex;

        /// <summary>
        /// The page index is fixed at construction, and NowPage has no setter, so handlers cannot
        /// change it.
        /// </summary>
        public EventPagingArg(int PageIndex)
        {
            _intPageIndex = PageIndex;
        }
    }


}
