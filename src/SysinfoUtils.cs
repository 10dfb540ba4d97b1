/*
 * Collects hardware details through WMI when the object is built. It stores the processor name and
 * clock, the total visible memory, and the first video adapter that reports positive RAM, all as
 * strings in public properties. The constructor runs the processor, memory and video queries in
 * that order. A failure in the processor or memory query leaves the constructor. In the video
 * query, an error on one adapter is swallowed and the loop moves on to the next adapter.
 */
using System;
using System.Management;
using System.Windows.Forms;

namespace EyeVisionCheck
{
    /// <summary>
    /// システム情報取得ユーティリティ
    /// </summary>
    public class SysinfoUtils
    {
        public SysinfoUtils()
        {
            try
            {
                GetProcessor();
                GetMemory();
                GetVideo();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string Processor { get; set; }
        public string Clock { get; set; }
        public string Memory { get; set; }
        public string Graphic { get; set; }
        public string VideoMemory { get; set; }

        /// <summary>プロセッサ情報取得</summary>
        private void GetProcessor()
        {
            using (ManagementClass mc = new ManagementClass("Win32_Processor"))
            using (ManagementObjectCollection moc = mc.GetInstances())
            {
                foreach (ManagementObject mo in moc)
                {
                    // With several processor instances, each pass overwrites both values, so the
                    // last instance wins. WMI reports CurrentClockSpeed in MHz.
                    Processor = mo["Name"].ToString();
                    Clock = mo["CurrentClockSpeed"].ToString();
                }
            }
        }

        /// <summary>メモリ容量情報取得</summary>
        private void GetMemory()
        {
            using (ManagementClass mc = new ManagementClass("Win32_OperatingSystem"))
            using (ManagementObjectCollection moc = mc.GetInstances())
            {
                long memsize = 0;
                foreach (ManagementObject mo in moc)
                {
                    // TotalVisibleMemorySize is in kilobytes, so dividing by 1024 gives whole
                    // megabytes. For example, 16,658,000 KB becomes 16267.
                    memsize = long.Parse(mo["TotalVisibleMemorySize"].ToString());
                    Memory = (memsize / 1024).ToString();
                }
            }
        }

        /// <summary>グラフィックス情報取得</summary>
        private void GetVideo()
        {
            // 初期化
            Graphic = string.Empty;
            // These empty starting values are what the properties keep if no adapter qualifies.
            VideoMemory = string.Empty;

            using (ManagementClass mc = new ManagementClass("Win32_VideoController"))
            using (ManagementObjectCollection moc = mc.GetInstances())
            {
                foreach (ManagementObject mo in moc)
                {
                    try
                    {
                        // Adapters named "mv video hook driver2" are skipped, as are those whose
                        // AdapterRAM text is not numeric. A null AdapterRAM throws on ToString,
                        // and the empty catch sends the loop on to the next adapter.
                        if (mo["Name"].ToString() != "mv video hook driver2" && IsNumeric(mo["AdapterRAM"].ToString()))
                        {
                            long adapterRAM = long.Parse(mo["AdapterRAM"].ToString());
                            // The raw byte count is stored before the positive check. If no
                            // adapter reports positive RAM, VideoMemory keeps the last adapter's
                            // raw value, such as "0", while Graphic stays empty.
                            VideoMemory = adapterRAM.ToString();
                            if (adapterRAM > 0)
                            {
                                Graphic = mo["Name"].ToString();
                                // Bytes are converted to megabytes, so 1,073,741,824 becomes 1024.
                                // The break makes the first adapter with positive RAM the one
                                // reported.
                                VideoMemory = (adapterRAM / 1024 / 1024).ToString();
                                break;
                            }
                        }
                    }
                    catch { }
                }
            }
        }

        private static bool IsNumeric(string stTarget)
        {
            double dNum;
            // NumberStyles.Any with a null provider uses the current culture, so text with a
            // decimal point or exponent passes here but still fails long.Parse, and the caller's
            // catch handles that.
            return double.TryParse(stTarget, System.Globalization.NumberStyles.Any, null, out dNum);
        }

        private static bool IsNumeric(object oTarget)
        {
            return IsNumeric(oTarget.ToString());
        }
    }
}
