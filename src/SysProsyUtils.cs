using System;
using Microsoft.Win32;

namespace EyeVisionCheck
{
    public class SysProsyUtils
    {
        public SysProsyUtils()
        {
            GetSysProxy();
        }

        //Internet Explorerプロキシサーバー
        public bool IsUsedIeProxy { get; set; }

        //プロキシサーバー
        public string ProxyServer { get; set; }

        //プロキシポート設定
        public string ProxyPort { get; set; }

        #region "プロキシサーバー取得"
        /// <summary>
        /// プロキシサーバー取得
        /// </summary>
        private void GetSysProxy()
        {
            // 初期化
            IsUsedIeProxy = false;
            ProxyServer = string.Empty;
            ProxyPort = string.Empty;

            // The key is opened read-only under the current user, so it shows this user's proxy
            // settings.
            RegistryKey rgKey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Internet Settings", false);

            // A missing ProxyEnable value makes GetValue return null, and ToString on it throws.
            if (rgKey != null && rgKey.GetValue("ProxyEnable").ToString() == "1")
            {
                // Internet ExplorerプロキシサーバーのIP:PORT取得
                string psIP = rgKey.GetValue("ProxyServer").ToString();

                IsUsedIeProxy = true;
                // A value with no colon, or one listing a proxy for each protocol such as
                // "http=host:port;https=...", does not split into plain host and port, and a
                // missing port makes tmp[1] throw.
                string[] tmp = psIP.Split(':');
                ProxyServer = tmp[0];
                ProxyPort = tmp[1];
            }
            #endregion
        }
    }
}
