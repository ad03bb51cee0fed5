/*
 * Exposes the version string and release time as static read-only values; the release time is kept
 * as text and parsed with the current culture on every read.
 */
using System;


namespace RSS
{
    /// <summary>
    /// 软件版本信息
    /// </summary>
    public class SoftVersion
    {
        static string m_strVerson = "1.0.2.7";
        public static string Version
        {
            get { return SoftVersion.m_strVerson; }
        } 
      
       static string m_PublishDate="2011-01-26 09:29";

       public static DateTime PublisDate
       {
           get { return Convert.ToDateTime(SoftVersion.m_PublishDate); }
       }
    }
}
