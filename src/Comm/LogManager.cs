using System;
using System.IO;

namespace Client.Comm
{
    /// <summary>
    /// 日志
    /// </summary>
    public static class LogManager
    {
        private static readonly object locker = new object();

        /// <summary>
        /// 错误日志，写入程序目录下的 ErrorLog.txt
        /// </summary>
        public static void WriteErrorLog(string message)
        {
            lock (locker)
            {
                File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErrorLog.txt"),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
            }
        }
    }
}
