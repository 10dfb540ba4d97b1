using System;
using Microsoft.Win32;

namespace EyeVisionCheck
{
    public class SysProxyUtils
    {
        public SysProxyUtils()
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
            using (RegistryKey rgKey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Internet Settings", false))
            {
                // A missing ProxyEnable value counts as no proxy.
                if (rgKey != null && Convert.ToString(rgKey.GetValue("ProxyEnable")) == "1")
                {
                    // Internet ExplorerプロキシサーバーのIP:PORT取得
                    string psIP = rgKey.GetValue("ProxyServer").ToString();

                    IsUsedIeProxy = true;
                    // A value listing a proxy for each protocol, such as "http=host:port;https=...",
                    // gives the http proxy, and a value with no port leaves the port empty.
                    string[] entries = psIP.Split(';');
                    psIP = Array.Find(entries, entry => entry.StartsWith("http=")) ?? entries[0];
                    psIP = psIP.Substring(psIP.IndexOf('=') + 1);
                    string[] tmp = psIP.Split(':');
                    ProxyServer = tmp[0];
                    ProxyPort = tmp.Length > 1 ? tmp[1] : string.Empty;
                }
            }
            #endregion
        }
    }
}
