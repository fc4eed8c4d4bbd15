using System;
using System.Reflection;
using System.Runtime.InteropServices;

using log4net;
using System.Collections;
using System.Security.Cryptography;
using System.Text;

namespace ac.raltaRix
{
    /// <summary>
    /// Klasse für GUI-Logging (error und info) - log4net
    /// </summary>
    [ComVisible(true)]
    public static class Logger
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private static readonly Hashtable htError = new Hashtable();

        #region Public              -       Methodes

        /// <summary>
        /// Schreibt eine Information in das entsprechende log-File.
        /// </summary>
        public static void LogInfo(string info, object o)
        {
            try
            {
                string classname = o.GetType().ToString();
                // A string passed as o is used as the class name itself instead of its type name.
                string cls = o as string;
                if (cls != null)
                    classname = cls;
                // GetCallingAssembly gives the version of the assembly that called LogInfo, not of
                // this one.
                log.Info(Assembly.GetCallingAssembly().GetName().Version + " (" + 
                    classname + ") " + info, null);
            }
            catch
            { }
        }
        /// <summary>
        /// Schreibt einen Error-Eintrag in das entsprechende log-File.
        /// </summary>
        public static void Log(Exception ex, string info, object o)
        {
            // After ExitThread, errors are dropped without logging.
            if (exitthread)
                return;
            try
            {
                string classname = o.GetType().ToString();
                string cls = o as string;
                if (cls != null)
                    classname = cls;
                  string text = " (" +
                    classname + ") " + info + " " + ex.Message + " " + ex.StackTrace;
                  
                // Same class, info, message and stack trace give the same hash, so each such error
                // is logged once per process. htError keeps every distinct error and is never
                // cleared.
                string hash = GetMD5Hash(text);
                if (htError.ContainsKey(hash))
                    return; // ERROR is already registerd!!
                else
                    htError.Add(hash, text);

                AssemblyName asmname = Assembly.GetCallingAssembly().GetName();

                // The hash prefix ties the log line to its entry in htError.
                log.Error(hash + " " + asmname.Version + " (" + 
                    classname + ") " + info, ex);
            }
            catch
            { }
        }

        private static string GetMD5Hash(string TextToHash)
        {
            //Prüfen ob Daten übergeben wurden.
            if ((TextToHash == null) || (TextToHash.Length == 0))
            {
                // Never reached from Log, whose text always contains " (".
                return string.Empty;
            }
            //MD5 Hash aus dem String berechnen. Dazu muss der string in ein Byte[]
            //zerlegt werden. Danach muss das Resultat wieder zurück in ein string.
            MD5 md5 = new MD5CryptoServiceProvider();
            // Characters outside code page 1252 may map to the same byte, so distinct texts can
            // share a hash.
            byte[] textToHash = Encoding.GetEncoding(1252).GetBytes(TextToHash);
            byte[] result = md5.ComputeHash(textToHash);
            // 16 MD5 bytes give 32 uppercase hex characters.
            return System.BitConverter.ToString(result).Replace("-","");
        }
        #endregion

        private static bool exitthread = false;
        /// <summary>
        /// Method to exit this class (Context forced shutdown)
        /// </summary>
        public static void ExitThread()
        {
            exitthread = true;
        }
    }
}
