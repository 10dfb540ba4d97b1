/*
 * Measures network throughput against a WebDAV folder on one server over plain HTTP. The
 * constructor fixes the folder URL and the credential. HttpProxy may be set at any time and is
 * read on every request. Download and Upload move files through WebClient, while Copy and Delete
 * send the WebDAV COPY and DELETE verbs through HttpWebRequest. DownloadSpeed and UploadSpeed time
 * a single transfer with a Stopwatch and turn a byte count supplied by the caller into a rate.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;

namespace EyeVisionCheck
{
    /// <summary>
    /// スピードテストユーティリティクラス
    /// </summary>
    public class SpeedtestUtils
    {
        /// <summary>
        /// Expect100Continue is a process-wide ServicePointManager setting, so turning it off here
        /// affects every later HTTP request in the application. The base URL ends in "/", so
        /// relative file names resolve inside the check folder.
        /// </summary>
        public SpeedtestUtils(System.Net.IPAddress server)
        {
            // BUG対策 100 Continue
            System.Net.ServicePointManager.Expect100Continue = false;

            //WebDAVサーバ
            ServerAddress = server;
            //Webアクセス認証
            Credential = new System.Net.NetworkCredential("webdav", "<WEBDAV_PASSWORD>");
            //アクセスURL
            BaseAddress = "http://" + ServerAddress.ToString() + "/eyevision/check/";
        }

        //HTTP Proxy
        public System.Net.WebProxy HttpProxy { get; set; }

        //WebDAVサーバ
        private System.Net.IPAddress ServerAddress { get; set; }

        //Webアクセス認証
        private System.Net.NetworkCredential Credential { get; set; }

        //アクセスURL
        private string BaseAddress { get; set; }

        /// <summary>
        /// ダウンロード速度
        /// </summary>
        /// <param name="sourcefile">WebDAVサーバーから取得するファイル名</param>
        /// <param name="downloadfile">ローカルに保存するパス名</param>
        /// <param name="filesize">ファイルサイズ</param>
        /// <returns></returns>
        public long DownloadSpeed(string sourcefile, string downloadfile, long filesize)
        {
               // The stopwatch spans the whole Download call, including connection setup and
               // writing the file to disk, not only the bytes on the wire.
               Stopwatch  stopWatch= new Stopwatch();
               try
               {
                    // 測定開始
                    stopWatch.Start();
                    //WebDAVからファイルダウンロード
                    Download(sourcefile, downloadfile);
                    // 測定終了
                    stopWatch.Stop();

                    // The rate is in kilobits per second, with 1024 bits to a kilobit, and each
                    // integer division truncates. For example, 1,048,576 bytes in 2000 ms gives
                    // 1,048,576 × 8 × 1000 / 2000 / 1024 = 4096. filesize comes from the caller,
                    // not from the file that was received.
                    return filesize * 8 * 1000 / stopWatch.ElapsedMilliseconds / 1024;   // 1024になっている
               }
               catch (Exception ex)
               {
                    // Any failure in the transfer reaches the caller, and no rate is returned.
                    throw ex;
               }
        }

        /// <summary>
        /// アップロード速度
        /// </summary>
        /// <param name="sourcefile">ローカルのパス名</param>
        /// <param name="uploadfile">WebDAVサーバーにアップロードするファイル名</param>
        /// <param name="filesize">ファイルサイズ</param>
        /// <returns></returns>
        public long UploadSpeed(string sourcefile, string uploadfile, long filesize)
        {
            // The timing covers the whole Upload call, including reading the local file and
            // waiting for the server's reply to the PUT.
            Stopwatch stopWatch = new Stopwatch();
            try
            {
                // 測定開始
                stopWatch.Start();
                //WebDAVへファイルアップロード
                Upload(sourcefile, uploadfile);
                // 測定終了
                stopWatch.Stop();

                // Uses the same conversion as DownloadSpeed: bytes × 8 × 1000 / ms / 1024, giving
                // kilobits per second, with 1024 bits to a kilobit.
                return filesize * 8 * 1000 / stopWatch.ElapsedMilliseconds / 1024; // 1024になっている
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// ファイルダウンロード
        /// </summary>
        /// <param name="sourcefile">WebDAVサーバから取得するファイル名</param>
        /// <param name="downloadfile">ローカルに保存するパス名</param>
        public void Download(string sourcefile, string downloadfile)
        {
            // A new WebClient is made for each call and disposed afterwards. Because BaseAddress
            // is set, sourcefile is resolved against the check folder, so "a.bin" becomes
            // ".../eyevision/check/a.bin". A null HttpProxy means the request is sent without a
            // proxy.
            using (System.Net.WebClient webClient = new System.Net.WebClient())
            {
                 //ファイルエンコーディングの指定  
                 webClient.Encoding = System.Text.Encoding.UTF8;
                 // content-type
                 webClient.Headers["content-type"] = "application/x-www-form-urlencoded";
                 // WEBDAVサーバ
                 webClient.BaseAddress = BaseAddress;
                 // プロキシサーバの指定
                 webClient.Proxy = HttpProxy;
                 ////アクセス認証の登録
                 webClient.Credentials = Credential;
                 //ファイル転送要求入力(download)
                 webClient.DownloadFile(sourcefile, downloadfile);
            }

        }

        /// <summary>
        /// ファイルアップロード
        /// </summary>
        /// <param name="sourcefile">ローカルのパス名</param>
        /// <param name="uploadfile">WebDAVサーバにアップロードするファイル名</param>
        public void Upload(string sourcefile, string uploadfile)
        {
            using (System.Net.WebClient webClient = new System.Net.WebClient())
            {
                 //ファイルエンコーディングの指定  
                 webClient.Encoding = System.Text.Encoding.UTF8;
                 // content-type
                 webClient.Headers["content-type"] = "application/x-www-form-urlencoded";
                 //プロキシサーバの指定
                 webClient.Proxy = HttpProxy;
                 //アクセス認証の登録
                 webClient.Credentials = Credential;
                 // URLを指定
                 webClient.BaseAddress = BaseAddress;
                 // The upload file name is resolved against BaseAddress like a download, and the
                 // request uses the PUT method so the server stores it under that name.
                 webClient.UploadFile(uploadfile, "PUT", sourcefile);
            }

        }

        /// <summary>
        /// ファイルコピー（HTTP Server返却値が19567バイト以上から取得できなくなる、WinHTTP プロキシ エラー (マシン: 192.168.11.137、ポート: 443、エラー: 12002): 操作がタイムアウトしました。 "の問題がある。）
        /// </summary>
        /// <param name="sourcefile">WebDAVサーバから取得するファイル名</param>
        /// <param name="copyfile">WebDAVサｰﾊﾞにコピーするパス名</param>
        public void Copy(string sourcefile, string copyfile)
        {
            try
            {
                 //リモートサーバのアドレスを指定
                 string srURL = BaseAddress + "/" + sourcefile;
                 // WebDAV COPY names its target with a full URL, so the destination is built from
                 // the same base as the source.
                 string ttURL = BaseAddress + "/" + copyfile;

                 //リクエストインスタンス作成
                 System.Net.HttpWebRequest req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(srURL);

                 //アクセス認証の登録
                 req.Credentials = Credential;
                 //プロキシサーバの指定
                 req.Proxy = HttpProxy;

                 //要求メソッドをCOPYに指定して、対象ファイル名とパスの指定
                 req.Method = "COPY";
                 // The server performs the copy itself in response to the Destination header, so
                 // no file data passes through this client.
                 req.Headers.Add("Destination", ttURL);

                 //ファイル入力要求
                 System.Net.HttpWebResponse res = (System.Net.HttpWebResponse)req.GetResponse();
                 //応答を終了させる
                 res.Close();
            }
            catch (Exception ex)
            {
                 throw ex;
            }

        }

        /// <summary>
        /// ファイル削除
        /// </summary>
        /// <param name="deletefile">WebDAVサーバから削除するファイル名</param>
        public void Delete(string deletefile)
        {
            try
            {
                // Opening the response sends the DELETE. An error status from the server surfaces
                // as an exception from GetResponse.
                System.Net.HttpWebRequest req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(BaseAddress + "/" + deletefile);

                //アクセス認証の登録
                req.Credentials = Credential;
                //プロキシサーバの指定
                req.Proxy = HttpProxy;

                // メソッドをDELETEに指定
                req.Method = "DELETE";

                //ファイル入力要求
                System.Net.HttpWebResponse res = (System.Net.HttpWebResponse)req.GetResponse();
                //応答を終了させる
                res.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
    }
}
