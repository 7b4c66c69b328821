/*
 * Plays a sound stored as a byte resource, and logs any failure instead of throwing.
 */
using System;
using System.IO;
using System.Media;

namespace TradeClientApp.Zenvovel.ISSUE.Library
{
    /// <summary>
    /// 播放资源中的声音
    /// </summary>
    public class PlayWav
    {
        /// <summary>
        /// flags 为 0 时异步播放，否则播放完才返回
        /// </summary>
        public static void PlayWavResource(string resourceName, int flags)
        {
            try
            {
                // The resource must be a byte array of WAV data. A missing name, a wrong type, or
                // a null M_ResourceManager before Initialization all end in the catch.
                SoundPlayer player = new SoundPlayer(new MemoryStream((byte[])Global.M_ResourceManager.GetObject(resourceName)));
                if (flags == 0)
                    player.Play();
                else
                    player.PlaySync();
            }
            catch (Exception err)
            {
                WriteLog.WriteMsg("播放声音错误：" + err.Message);
            }
        }
    }
}
