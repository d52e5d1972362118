using System;
using System.IO;
using Client.Comm.Model;

namespace Client.Comm
{
    /// <summary>
    /// 本地配置，保存在程序目录下的 RunConfig.json
    /// </summary>
    public static class LocalConfig
    {
        private static readonly string ConfigPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RunConfig.json");
        private static RunConfigModel runConfig = null;

        /// <summary>
        /// 运行配置，没有配置文件时取默认值
        /// </summary>
        public static RunConfigModel RunConfig
        {
            get
            {
                if (runConfig == null)
                {
                    RunConfigModel config = null;
                    if (File.Exists(ConfigPath))
                    {
                        config = JsonHelper.JsonToObject<RunConfigModel>(File.ReadAllText(ConfigPath));
                    }
                    runConfig = config ?? new RunConfigModel();
                }
                return runConfig;
            }
        }

        /// <summary>
        /// 保存配置
        /// </summary>
        public static void UpdateLocalParaObject(RunConfigModel config)
        {
            runConfig = config;
            File.WriteAllText(ConfigPath, JsonHelper.ObjectToJson(config, true));
        }
    }
}
