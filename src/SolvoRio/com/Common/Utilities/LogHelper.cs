using System;
using System.IO;
using SolvoRio.Framework.Common;

namespace SolvoRio.com.Common.Utilities
{
    /// <summary>
    /// Appends each message, with its time, to DemoForm.log in the working folder.
    /// </summary>
    public class LogHelper : ILogHelper
    {
        private const string LOGFILE = "DemoForm.log";

        public void WriteLog(string message)
        {
            File.AppendAllText(LOGFILE, String.Format("{0:yyyy-MM-dd HH:mm:ss} {1}{2}", DateTime.Now, message, Environment.NewLine));
        }
    }
}
