/*
 * Checks whether a host answers one echo request and reports the result through an out flag. Any
 * exception from Send, such as an unresolvable host name, leaves the flag false.
 */
using System;
using System.Net.NetworkInformation;

namespace SCUpdate
{
    /// <summary>
    /// 网络连通测试
    /// </summary>
    public class Ping
    {
        /// <summary>
        /// Ping 指定主机,只有成功应答时 bOK 为 true,失败或出错为 false
        /// </summary>
        public static void PingH(string strHost, out bool bOK)
        {
            bOK = false;
            try
            {
                using (System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping())
                {
                    bOK = ping.Send(strHost).Status == IPStatus.Success;
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
