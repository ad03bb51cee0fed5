/*
 * Static helpers for shortening display text and for writing and reading text files, including a
 * daily error log. AddLog gets its path from GetLogFileName, which creates the Logs folder when
 * needed, then appends a timestamped entry through WriteFile, so each entry opens and closes the
 * file once.
 */
using System;
using System.IO;

namespace RSS.Model
{
    public class Common
    {
        /// <summary>
        /// 将字符串经行截取
        /// </summary>
        /// <param name="strTitle">被截取的字符串</param>
        /// <param name="len">截取的长度，为字符个数</param>
        public static string Left(string strTitle, int len, bool bSuspensionPoints)
        {
            // Null strings and strings no longer than len come back unchanged.
            if (strTitle != null && strTitle.Length > len)
            {
                if (bSuspensionPoints)
                {
                    // Three characters are kept free for the dots, so "HelloWorld" with len 8
                    // becomes "Hello" plus "...", eight characters in all.
                    len -= 3;
                }
                // If len drops to zero or below, for example len 2 with dots giving -1, the text
                // is returned whole and untruncated.
                if (len > 0)
                {
                    strTitle = strTitle.Substring(0, len);

                    if (bSuspensionPoints)
                    {
                        strTitle = strTitle + "...";
                    }
                }
            }

            return strTitle;
        }

        /// <summary>
        /// 获取日志文件名称
        /// </summary>
        /// <returns>返回绝对路径的文件名称</returns>
        static string GetLogFileName()
        {
            string logPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");
            if (!Directory.Exists(logPath))
            {
                Directory.CreateDirectory(logPath);
            }
            // The file name is the current date, so all entries of one day go into one file and a
            // new file starts on the next day.
            string strFileName = DateTime.Now.ToString("yyyy-MM-dd") + ".log";
            logPath = Path.Combine(logPath, strFileName);

            return logPath;
        }

        /// <summary>
        /// 添加日志记录,用于提示出错信息
        /// </summary>
        /// <param name="strErrMsg">出错内容</param>
        /// <param name="ex">错误</param>
        public static void AddLog(string strErrMsg, Exception ex)
        {
            string strFileName = GetLogFileName();
            // Concatenation calls the exception's ToString, so its type, message and stack trace
            // follow on the lines below the timestamp and message.
            WriteFile(strFileName, DateTime.Now.ToString() + "\t" + strErrMsg + Environment.NewLine + ex, true);
        }
        /// <summary>
        /// 添加日志
        /// </summary>
        public static void AddLog(string strErrMsg)
        {
            string strFileName = GetLogFileName();
            WriteFile(strFileName, DateTime.Now.ToString() + "\t" + strErrMsg, true);
        }

        /// <summary>
        /// 将字符串写入文件
        /// </summary>
        /// <param name="strFileName">文件名</param>
        /// <param name="strContent">要写入的字符串</param>
        /// <param name="bAppend">true为追加字符串 </param>
        public static void WriteFile(string strFileName, string strContent, bool bAppend)
        {
            // bAppend false replaces the file's contents; WriteLine ends each entry with a line
            // break.
            using (StreamWriter sw = new StreamWriter(strFileName, bAppend))
            {
                sw.WriteLine(strContent);
            }
        }

        //  读取文件
        /// <summary>
        /// 读取文件
        /// </summary>
        /// <param name="strFileName">文件名称</param>
        /// <returns>返回文件内容</returns>
        public static string ReadFile(string strFileName)
        {
            using (StreamReader sr = new StreamReader(strFileName))
            {
                return sr.ReadToEnd();
            }
        }

    }
}
