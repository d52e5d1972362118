// Stand-in for the platform's device-server client INetClient (the server that commands other machines is not rebuilt): only the members Client.GIS uses.
using System;
using System.IO;
using Newtonsoft.Json;

namespace Devices.Interface.DataAccess
{
    /// <summary>Records each message it is asked to send as one line in NetClient.log beside the program.</summary>
    public static class INetClient
    {
        private static readonly object LogLock = new object();

        /// <summary>Appends one line: time, destination, command, message JSON and sequence, tab separated.</summary>
        public static void SendMsg2Server(string szDestId, string szCmd, object oMsg, int nSeq)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NetClient.log");
            string line = string.Join("\t",
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                szDestId,
                szCmd,
                JsonConvert.SerializeObject(oMsg, Formatting.None),
                nSeq.ToString());
            lock (LogLock)
            {
                File.AppendAllText(path, line + Environment.NewLine);
            }
        }
    }
}
