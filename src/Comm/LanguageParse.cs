using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Client.Comm.Language
{
    /// <summary>
    /// 多语言，读取程序目录下的 Language/zh-CN.lang（每行 key=内容）
    /// </summary>
    public static class LanguageParse
    {
        private static readonly object locker = new object();
        private static Dictionary<string, string> contentDic = null;

        /// <summary>
        /// 按 key 取内容，未知 key 返回 key 本身
        /// </summary>
        public static string GetContentByKey(string key)
        {
            lock (locker)
            {
                if (contentDic == null)
                {
                    contentDic = Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language", "zh-CN.lang"));
                }
            }
            return key != null && contentDic.TryGetValue(key, out string content) ? content : key;
        }

        private static Dictionary<string, string> Load(string path)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            if (!File.Exists(path))
            {
                LogManager.WriteErrorLog("Language file not found: " + path);
                return dic;
            }
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                int index = line.IndexOf('=');
                if (index > 0 && !line.StartsWith("#"))
                {
                    dic[line.Substring(0, index).Trim()] = line.Substring(index + 1);
                }
            }
            return dic;
        }
    }
}
