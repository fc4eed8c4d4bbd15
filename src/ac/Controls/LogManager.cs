/*
 * Queues log entries from callers and writes them on a background thread to per-name files under a
 * LogFiles folder in the local application data path, with one subfolder per year and month.
 * Callers get the single instance from GetInstance, which reads settings from Config.xml and
 * starts the thread. AppendLogEntry and the Warn, Info, Debug and Error helpers add LogBuffer
 * items to a shared static list, and LogThread drains it in order through PersistLog. Signed
 * entries go to an XML file that XMLSign.SignXml processes again after every write; other entries
 * are prepended as lines to a text file. All state is static, so every caller shares one queue,
 * base path, writer and settings.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using System.Globalization;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Threading;
using System.Collections;

namespace ac.Controls
{
    public class LogManager
    {
        /// <summary>
        /// One queued entry: the name that selects the file and the XML root, the element name used
        /// as the tag, the text, and whether it goes to the XML file or the text file.
        /// </summary>
        public struct LogBuffer
        {
            public string PrinterName;
            public string Element;
            public string Item;
            public bool Signed;
        }

        /// <summary>
        /// Set once by GetInstance; the private constructor keeps other code from creating a second
        /// instance.
        /// </summary>
        private static LogManager _instance = null;
        /// <summary>
        /// Opened on the lock file by the first PersistLog call and kept open until Dispose. A
        /// non-null value lets later calls skip the open loop, and the writer also serves as the
        /// lock object for file work.
        /// </summary>
        private static StreamWriter _writer = null;
        /// <summary>
        /// Set by Terminate. LogThread checks it only after emptying the queue and sleeping, so
        /// entries queued before that point are still written.
        /// </summary>
        private static bool _terminate = false;
        private static bool _useLogfile = false;
        /// <summary>
        /// Started at most once, from GetInstance when logging is on. It takes its culture from the
        /// thread that initializes the class.
        /// </summary>
        private static readonly Thread _logThread = new Thread(new ThreadStart(LogThread))
        {
            Name="LogThread",
            CurrentCulture=CultureInfo.CurrentCulture,
            CurrentUICulture=CultureInfo.CurrentUICulture,
        };
        /// <summary>
        /// Base folder ending in a separator; GetLogPath appends the yyyyMM subfolder to it. It
        /// stays empty until the constructor sets it.
        /// </summary>
        private static string _path = string.Empty;
        /// <summary>
        /// Queue shared by callers and LogThread. Additions and removals take a lock on the list,
        /// while LogThread reads element 0 without it.
        /// </summary>
        private static readonly List<LogBuffer> _logbuffer = new List<LogBuffer>();

        /// <summary>
        /// Element name plus text of the last signed entry handled. PersistLog skips an entry equal
        /// to it, so only back-to-back duplicates are dropped, and this holds across all files.
        /// </summary>
        public static string LastLogEntry = "";

        /// <summary>
        /// Path is set first because a false useLogging makes the UseLogfile setter call
        /// DeleteLogs, which needs _path.
        /// </summary>
        private LogManager(long maxLogFileSize, bool useLogging)
        {
            this.Path = Filesystem.LocalApplicationDataPath() + System.IO.Path.DirectorySeparatorChar + "LogFiles" + System.IO.Path.DirectorySeparatorChar;
            MaxFileSize = maxLogFileSize;
            UseLogfile = useLogging;
        }

        #region Properties

        /// <summary>
        /// True while PersistLog runs; LogThread and Terminate poll it so they do not act in the
        /// middle of a write.
        /// </summary>
        public static bool IsWorking { get; private set; }

        /// <summary>
        /// Byte limit per file, 10485760 (10 MB) by default. A value of zero or less turns off
        /// trimming of XML files. For text files, any non-empty file counts as too big at 0, so
        /// each write drops one old line.
        /// </summary>
        public static long MaxFileSize { get; set; } = 10485760L;

        /// <summary>
        /// Turning logging off deletes the log folders at once. Turning it on does not start the
        /// thread; only GetInstance does that.
        /// </summary>
        public static bool UseLogfile
        {
            get { return _useLogfile; }
            set { 
                _useLogfile = value;
                if(value == false)
                    DeleteLogs();
            }
        }

        #endregion

        #region Klassenmethoden

        /// <summary>
        /// If the folder cannot be created, the error is logged and the value is stored anyway.
        /// GetLogPath later creates the missing dated folder, including its parents.
        /// </summary>
        public string Path
        {
            get { return _path; }

            set
            {
                if (!Directory.Exists(value))
                {
                    try
                    {
                        Directory.CreateDirectory(value);
                    }
                    catch (Exception ex)
                    {
                        ac.raltaRix.Logger.Log(ex, "", this);
                    }
                }
                _path = value;
            }
        }

        /// <summary>
        /// Reads MaxLogFileSize and UseLogging from Config.xml once. A missing node or a read or
        /// parse error leaves whatever was read so far, which is the 10 MB MaxFileSize and false by
        /// default. The log thread is started only when logging is on. Otherwise the existing
        /// logs are deleted.
        /// </summary>
        public static LogManager GetInstance()
        {
            // Nur eine Instanz
            if (_instance == null)
            {
                // Logging stays off unless Config.xml says otherwise, including when the file is
                // missing.
                _useLogfile = false;
                String sPath = Filesystem.LocalApplicationDataPath() + System.IO.Path.DirectorySeparatorChar + "Config" + System.IO.Path.DirectorySeparatorChar + "Config.xml";
                if (File.Exists(sPath))
                {
                    long maxLogFileSize = MaxFileSize;
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, loading fetches no external DTDs or entities.
                    doc.XmlResolver = null;
                    try
                    {
                        //Populate our XmlDocument using given path
                        doc.Load(sPath);

                        XmlNode node = null;

                        if (doc.DocumentElement != null)
                            node = doc.DocumentElement.SelectSingleNode("MaxLogFileSize");
                        // For example, a MaxLogFileSize node of 5242880 gives a 5 MB limit. Text
                        // that does not parse throws, is caught below, and skips the UseLogging
                        // read, so logging stays off.
                        if (node != null)
                            maxLogFileSize = Int64.Parse(node.InnerText);

                        if (doc.DocumentElement != null)
                            node = doc.DocumentElement.SelectSingleNode("UseLogging");
                        if (node != null)
                            _useLogfile = Convert.ToBoolean(node.InnerText);

                    }
                    catch (Exception e)
                    {
                        ac.raltaRix.Logger.Log(e, "", "LogManager");
                    }
                    // The constructor passes _useLogfile through the UseLogfile setter, so a false
                    // value has already deleted the logs by the time the check below runs.
                    _instance = new LogManager(maxLogFileSize, _useLogfile);
                }
                else
                {
                    _instance = new LogManager(MaxFileSize, _useLogfile);
                }

                // This runs only when the instance is first created, so a later change of
                // UseLogfile to true does not start the thread.
                if (_useLogfile)
                    _logThread.Start();
                else
                    DeleteLogs();
            }
            return _instance;
        }

        /// <summary>
        /// Polls the queue every 100 ms and writes entries one at a time in arrival order. An entry
        /// is removed after PersistLog returns whatever its result, so a failed write is dropped
        /// rather than retried.
        /// </summary>
        private static void LogThread()
        {
            do
            {
                while (_logbuffer.Count > 0)
                {
                    if (!IsWorking)
                    {
                        PersistLog(_logbuffer[0]);
                        lock (_logbuffer)
                            _logbuffer.RemoveAt(0);
                    }
                }
                Thread.Sleep(100);
            }
            while (!_terminate);
        }

        /// <summary>
        /// Waits until no write is running, then sets the stop flag. It returns without waiting for
        /// the queue to drain or the thread to exit.
        /// </summary>
        public static void Terminate()
        {
            while (IsWorking)
                Thread.Sleep(100);
            _terminate = true;
        }

        /// <summary>
        /// All three overloads lead to the array form. A false flag reads the XML file, and a true
        /// flag reads the text file.
        /// </summary>
        public string GetLogEntries(string printerName, string sElement)
        {
            return this.GetLogEntries(printerName, new string[] { sElement }, false);
        }

        public string GetLogEntries(string printerName, string[] sElement)
        {
            return this.GetLogEntries(printerName, sElement, false);
        }

        public string GetLogEntries(string sName, string sElement, bool bSigned)
        {
            return this.GetLogEntries(sName, new string[] { sElement }, bSigned);
        }

        //Just call my XML load/paring, sleep and then catch the exception and retry.
        void XMLTryLoad(ref XmlDocument xmlDoc, string path)
        {
            xmlDoc.XmlResolver = null;
            // Ten attempts with 100 ms sleeps give a file held by a writer about 0.9 s to be
            // released; a successful load leaves the loop at once.
            for (int i = 0; i < 10; i++)
            {
                try
                {
                    xmlDoc.Load(path);
                    break;
                }
                catch (Exception)
                {
                    // The tenth failure reaches the caller.
                    if (i == 9)
                        throw;
                    Thread.Sleep(100);
                    continue;
                }
            }
        }

        /// <summary>
        /// Returns an empty string when the file is missing or any read fails; errors are logged.
        /// Element names are cleaned by ValidName, the same as the file name.
        /// </summary>
        public string GetLogEntries(string sName, string[] sElement, bool bSigned)
        {
            sName = ValidName(sName);
            string sRet = "";
            
            if (bSigned ==false)
            {
                string path = GetLogPath(sName, "xml");
                try
                {
                    if (File.Exists(path))
                    {
                        //Populate our XmlDocument using given path
                        XmlDocument xmlDoc = new XmlDocument();
                        XMLTryLoad(ref xmlDoc, path);

                        ArrayList arr = new ArrayList();
                        foreach (string item in sElement)
                        {
                            string sEle = ValidName(item);
                            // Selects every element with that name under the root, for example
                            // //AppLog/Info.
                            string expr = "//" + sName + "/" + sEle;
                            try
                            {

                                XmlNodeList nodeList = xmlDoc.SelectNodes(expr);
                                if (nodeList != null)
                                {
                                    foreach (XmlNode node in nodeList)
                                    {
                                        if (node.Attributes != null)
                                        {
                                            // Attributes[0] is the Timestamp that PersistLog
                                            // writes in yyMMdd_HHmmss form. The stored text ends
                                            // with a newline, which becomes a trailing space here,
                                            // so each entry stays on one output line. An element
                                            // with no attributes throws, and the inner catch then
                                            // skips the rest of that element name.
                                            string s = node.Attributes[0].Value + ": " + node.InnerText.Replace(Environment.NewLine, " ");
                                            arr.Add(s);
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {

                            }
                        }
                        // Because every line starts with its timestamp, sorting merges entries of
                        // several element names into time order.
                        arr.Sort();

                        StringBuilder sb = new StringBuilder();
                        foreach (string s in arr)
                        {
                            sb.AppendLine(s);
                        }

                        sRet = sb.ToString();
                    }
                }
                catch (Exception err)
                {
                    ac.raltaRix.Logger.Log(err, "", this);
                }
            }
            else
            {
                string path = GetLogPath(sName, "txt");
                try
                {
                    if (File.Exists(path))
                    {

                        // Files are kept read-only between writes. The attribute is cleared for
                        // the read and restored afterwards, and an exception in between leaves it
                        // cleared.
                        File.SetAttributes(path, FileAttributes.Normal);
                        StreamReader sr = new StreamReader(path, true);
                        sRet = sr.ReadToEnd();
                        sr.Close();
                        File.SetAttributes(path, FileAttributes.ReadOnly | FileAttributes.Archive);
                    }
                }
                catch (Exception err)
                {
                    ac.raltaRix.Logger.Log(err, "", this);
                }
            }
            return sRet;
        }

        public bool ValidateLog(string sFile)
        {
            return XMLSign.VerifyXML(sFile);
        }

        /// <summary>
        /// The lock file lies directly in the application data folder, outside LogFiles, so
        /// DeleteLogs does not remove it. For example, the name Application with suffix lock gives
        /// Application.lock there.
        /// </summary>
        public static string GetLockPath(string printerName, string sSuffix)
        {
            printerName = ValidName(printerName);

            string sLogPath = Filesystem.LocalApplicationDataPath() + System.IO.Path.DirectorySeparatorChar;
            if (!Directory.Exists(sLogPath))
            {
                Directory.CreateDirectory(sLogPath);
            }
            
            return sLogPath + printerName + "." + sSuffix;
        }
        
        /// <summary>
        /// Gives _path, then yyyyMM, then the cleaned name and suffix, creating the folder if
        /// needed. A new month starts new files, and GetLogEntries and Delete only see the current
        /// month.
        /// </summary>
        public static string GetLogPath(string printerName, string sSuffix)
        {
            printerName = ValidName(printerName);
            string sLogPath = _path + DateTime.Now.ToString("yyyyMM") + System.IO.Path.DirectorySeparatorChar;
            if (!Directory.Exists(sLogPath))
            {
                Directory.CreateDirectory(sLogPath);
            }
            return sLogPath + printerName + "." + sSuffix;
        }

        /// <summary>
        /// Proceeds only when _path exists and contains "log" in any case. It first removes the
        /// current AppLog.xml, then each subfolder of the fixed LogFiles folder, ignoring their
        /// errors, then LogFiles itself. It returns false only when an exception escapes, such as
        /// from that last delete.
        /// </summary>
        public static bool DeleteLogs()
        {
            try
            {
                char sep = System.IO.Path.DirectorySeparatorChar;
                string sPathSeperator = sep.ToString(System.Globalization.CultureInfo.InvariantCulture);

                if (Directory.Exists(_path) && _path.ToLower().Contains("log"))
                {
                    Delete("AppLog");
                    string sLogPath = Filesystem.LocalApplicationDataPath() + sPathSeperator + "LogFiles" + sPathSeperator;
                    string[] dirs = System.IO.Directory.GetDirectories(sLogPath);
                    foreach (string dir in dirs)
                    {
                        try
                        {
                            Directory.Delete(dir, true);
                        }
                        catch (Exception)
                        {

                        }
                    }
                    Directory.Delete(sLogPath, true);
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Keeps letters, digits, '_' and '.'. For example, "Printer #2" becomes "Printer2", "42"
        /// becomes "_42" and "" becomes "_". A null name throws from Regex.Replace.
        /// </summary>
        public static string ValidName(string sName)
        {
            String sRet = System.Text.RegularExpressions.Regex.Replace(sName, @"[^\w\._1234567890]", "");
            // An XML element name cannot be empty or start with a digit.
            if (sRet.Length == 0 || char.IsDigit(sRet[0]))
                sRet = "_" + sRet;
            return sRet;
        }

        public bool AppendLogEntry(string item, string printerName, string sElement)
        {
            return AppendLogEntry(item, printerName, sElement, false);
        }

        /// <summary>
        /// Only enqueues, so it always returns true and the outcome of the write never reaches the
        /// caller. Entries are queued even when logging is off; PersistLog then discards them.
        /// </summary>
        public bool AppendLogEntry(string item, string printerName, string sElement, bool bSigned)
        {
            // über Queue Aufruf starten
            LogBuffer buffer = new LogBuffer(){Item = item, PrinterName=printerName, Element=sElement, Signed=bSigned};
            lock (_logbuffer)
                _logbuffer.Add(buffer);
            return true;
        }

        /// <summary>
        /// Called from LogThread for each queued entry. It returns true without writing when
        /// logging is off, and false when the lock file cannot be opened or the text is empty.
        /// </summary>
        public static bool PersistLog(LogBuffer buffer)
        {
            if (_useLogfile==false)
                return true;

            IsWorking = true;

            bool bRet = false;
            //Anfang kritischer Abschnitt
            if (_writer == null)
            {
                string sLockPath = GetLockPath("Application", "lock");
                int i;
                // Up to five attempts to open the lock file. On success i is reset to 0 before the
                // break, so the check below can tell success apart. For example, success on the
                // third try gives i = 0, while five failures leave i at 5 and return false.
                for (i = 0; i < 5; i++)
                {
                    try
                    {
                        _writer = new StreamWriter(sLockPath);
                        i = 0;
                        Thread.Sleep(100);
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                    break;
                }
                if (i != 0)
                {
                    IsWorking = false;
                    return false;
                }
            }
            if (_writer != null)
            {
                // Locking the shared writer keeps two PersistLog calls from working on files at
                // the same time.
                lock (_writer)
                {
                    // nur so....
                    buffer.Element = RemoveSpecialCharacters(buffer.Element);
                    buffer.PrinterName = ValidName(buffer.PrinterName);

                    if (buffer.Item.Length == 0)
                    {
                        IsWorking = false;

                        return false;
                    }

                    if (buffer.Signed)
                    {
                        string sPath = GetLogPath(buffer.PrinterName, "xml");

                        StringBuilder sb = new StringBuilder();
                        // AppendLine adds a newline, so the stored text always ends with one.
                        sb.AppendLine(buffer.Item);

                        // An existing file that fails verification is moved to an invalid folder
                        // under _path with a yyyyMMdd_HHmmss_ prefix and made read-only. A new
                        // file is then started below. If the move fails, the error is ignored and
                        // the entry is appended to the old file.
                        if (File.Exists(sPath) && !XMLSign.VerifyXML(sPath))
                        {
                            string sInvalidPath = _path + "invalid" + System.IO.Path.DirectorySeparatorChar;
                            if (!Directory.Exists(sInvalidPath))
                            {
                                Directory.CreateDirectory(sInvalidPath);
                            }
                            FileInfo f = new FileInfo(sPath);
                            try
                            {
                                File.SetAttributes(sPath, FileAttributes.Normal);
                                string sInv = sInvalidPath + DateTime.Now.ToString("yyyyMMdd_HHmmss_") + f.Name;
                                File.Move(sPath, sInv);

                                File.SetAttributes(sInv, FileAttributes.ReadOnly | FileAttributes.Archive);
                            }
                            catch (Exception)
                            {
                            }
                        }
                        // A new file gets a root named after the cleaned printer name and one
                        // element holding a Timestamp attribute. It is saved, signed after a 200
                        // ms pause, and made read-only.
                        if (!File.Exists(sPath))
                        {
                            try
                            {
                                XmlDocument doc = new XmlDocument();

                                XmlNode printerNode = doc.CreateElement(buffer.PrinterName);
                                doc.AppendChild(printerNode);

                                XmlElement ele = doc.CreateElement(buffer.Element);
                                XmlAttribute attr = doc.CreateAttribute("Timestamp");
                                attr.InnerText = DateTime.Now.ToString("yyMMdd_HHmmss");
                                ele.Attributes.Append(attr);

                                ele.InnerText = sb.ToString();

                                printerNode.AppendChild(ele);

                                doc.Save(sPath);
                                Thread.Sleep(200);
                                XMLSign.SignXml(sPath);
                                File.SetAttributes(sPath, FileAttributes.ReadOnly | FileAttributes.Archive);
                            }
                            catch (Exception e1)
                            {
                                ac.raltaRix.Logger.Log(e1, "", "PersistLog");
                            }
                        }
                        else
                        {
                            try
                            {
                                //write log
                                XmlDocument doc = new XmlDocument();
                                doc.XmlResolver = null;
                                doc.Load(sPath);

                                // The first Signature element is removed before the new entry is
                                // added, and SignXml runs again after the save.
                                XmlNodeList nodesS = doc.GetElementsByTagName("Signature");
                                if (nodesS.Count > 0)
                                {
                                    XmlElement nodeS = (XmlElement)nodesS[0];
                                    if (nodeS.ParentNode != null)
                                        nodeS.ParentNode.RemoveChild(nodeS);
                                }

                                // kind of hack
                                XmlNodeList nodeList = doc.SelectNodes("//" + buffer.PrinterName);

                                if (nodeList != null)
                                {
                                    XmlNode node = nodeList.Item(0);
                                    // The size check uses the file as it is before this write. For
                                    // example, with a 10 MB limit and a 10.2 MB file, the first
                                    // ten children of the root (the oldest entries) are removed
                                    // before one entry is added, so the file shrinks over the next
                                    // writes.
                                    if (MaxFileSize > 0)
                                    {
                                        bool bTooBig = new FileInfo(sPath).Length > MaxFileSize;
                                        if (bTooBig)
                                        {
                                            for (int i = 0; i < 10; i++)
                                            {
                                                XmlNode node2 = nodeList.Item(0);
                                                if (node2 != null)
                                                {
                                                    node2.RemoveChild(node2.FirstChild);
                                                }
                                            }
                                        }
                                    }

                                    XmlElement ele = doc.CreateElement(buffer.Element);
                                    XmlAttribute attr = doc.CreateAttribute("Timestamp");
                                    attr.InnerText = DateTime.Now.ToString("yyMMdd_HHmmss");
                                    ele.Attributes.Append(attr);

                                    ele.InnerText = sb.ToString();

                                    // doppelte Einträge nicht speichern
                                    string s = ele.Name + ele.InnerText;
                                    if (node != null && LastLogEntry != s)
                                    {
                                        node.AppendChild(ele);
                                    }
                                    LastLogEntry = s;
                                }
                                // A failed save is logged on its own, and the file is still signed
                                // again and made read-only as it stands.
                                try
                                {
                                    File.SetAttributes(sPath, FileAttributes.Normal);
                                    doc.Save(sPath);
                                }
                                catch (Exception ee)
                                {
                                    ac.raltaRix.Logger.Log(ee, "", "PersistLog");
                                }
                                Thread.Sleep(100);
                                XMLSign.SignXml(sPath);
                                File.SetAttributes(sPath, FileAttributes.ReadOnly | FileAttributes.Archive);

                            }
                            catch (Exception e2)
                            {
                                ac.raltaRix.Logger.Log(e2, "", "PersistLog");
                            }
                        }
                        bRet = true;
                    }
                    else
                    {
                        try
                        {
                            // The whole file is read, the new line is inserted at the top, and the
                            // file is rewritten, so the newest entries come first. When the file
                            // was over the limit, the bottom (oldest) line is dropped, so one line
                            // goes in and one comes out.
                            List<string> lines = new List<string>(1024);
                            string sPath = GetLogPath(buffer.PrinterName, "txt");
                            if (File.Exists(sPath))
                            {
                                bool bTooBig = new FileInfo(sPath).Length > MaxFileSize;
                                if (File.Exists(sPath))
                                {
                                    try
                                    {

                                        lines.AddRange(File.ReadAllLines(sPath));
                                    }
                                    catch (Exception ex)
                                    {
                                        ac.raltaRix.Logger.Log(ex, "", "PersistLog");
                                    }
                                }
                                if (bTooBig)
                                {
                                    // entferne letzte Zeile
                                    lines.RemoveAt(lines.Count - 1);
                                }
                            }

                            // The invariant culture formats the time as MM/dd/yyyy HH:mm:ss, so
                            // each line looks like "<MM/dd/yyyy HH:mm:ss> ; text".
                            lines.Insert(0, "<" + DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture) + "> ; " + buffer.Item);
                            if (File.Exists(sPath))
                            {
                                File.SetAttributes(sPath, FileAttributes.Normal);
                            }

                            File.WriteAllLines(sPath, lines.ToArray());
                            File.SetAttributes(sPath, FileAttributes.ReadOnly | FileAttributes.Archive);
                            bRet = true;
                        }
                        catch (Exception ee)
                        {
                            ac.raltaRix.Logger.Log(ee, "", "PersistLog");
                            bRet = false;
                        }

                    }
                }
            }
            IsWorking = false;
            return bRet;
        }

        /// <summary>
        /// Keeps digits, '.', '_' and every character from 'A' to 'z', which also lets through [ \
        /// ] ^ and `. A "P" is added when the input's first character is a digit, for example "2nd
        /// Info" becomes "P2ndInfo". An empty string throws at the first-character check.
        /// </summary>
        public static string RemoveSpecialCharacters(string str)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in str)
            {
                if ((c >= '0' && c <= '9') || (c >= 'A' && c <= 'z') || (c == '.' || c == '_'))
                {
                    sb.Append(c);
                }
            }
            return (Char.IsDigit(str.ToCharArray()[0])) ? "P"+ sb.ToString() : sb.ToString();
        }

        /// <summary>
        /// Stays null when Errorcodes.txt is missing next to the executable, so the file check
        /// repeats on each call.
        /// </summary>
        private Hashtable _htErrorCodes = null;
        
        /// <summary>
        /// The returned text depends only on whether the message contains "ZERCLR".
        /// </summary>
        public string GetErrorText(string sMessage)
        {
            if (_htErrorCodes == null)
            {
                String sPath = System.Windows.Forms.Application.StartupPath + System.IO.Path.DirectorySeparatorChar + "Errorcodes.txt";
                if (File.Exists(sPath))
                {
                    _htErrorCodes = new Hashtable();
                    string t = File.ReadAllText(sPath);
                }
            }

            if (sMessage.Contains("ZERCLR"))
                return "Error Reset";
            else
                return "Reading Errorlog: "+sMessage;
        }
        /// <summary>
        /// Removes only the current month's XML file for the name. The read-only attribute is
        /// cleared first so the delete is not refused.
        /// </summary>
        public static void Delete(string sName)
        {
            string path = GetLogPath(sName, "xml");
            if (File.Exists(path))
            {
                try
                {
                    File.SetAttributes(path, FileAttributes.Normal);
                    File.Delete(path);
                }
                catch (Exception ex)
                {
                    ac.raltaRix.Logger.Log(ex, "", "Delete");
                }
            }
        }
        #endregion

        #region Dispose

        /// <summary>
        /// All these helpers write to the signed XML file named Plugin, using the level as the
        /// element name and trimming the text first.
        /// </summary>
        public void Warn(string p)
        {
            this.AppendLogEntry(p.Trim(), "Plugin", "Warning", true);
        }

        public void Info(string p)
        {
            this.AppendLogEntry(p.Trim(), "Plugin", "Info", true);
        }

        public void Debug(string p)
        {
            this.AppendLogEntry(p.Trim(), "Plugin", "Debug", true);
        }

        /// <summary>
        /// The exception message and stack trace are appended with no separator between them.
        /// </summary>
        public void Error(string p, Exception ex)
        {
            this.AppendLogEntry(p.Trim() + " " + ex.Message + ex.StackTrace, "Plugin", "Error", true);
        }

        public void Error(string p)
        {
            this.AppendLogEntry(p.Trim(), "Plugin", "Error", true);
        }
        /// <summary>
        /// Closes the lock-file writer and deletes the lock file; setting the writer to null makes
        /// the next PersistLog open it again. It does not stop the log thread, which Terminate
        /// does.
        /// </summary>
        public static void Dispose()
        {
            if (_writer != null)
            {
                try
                {
                    _writer.Close();
                    _writer = null;
                    String sPath = GetLockPath("Application","lock");
                    if (File.Exists(sPath))
                    {
                        try
                        {
                            File.Delete(sPath);
                        }
                        catch (Exception ex)
                        {
                            ac.raltaRix.Logger.Log(ex, "", "LogManager");
                        }
                    }
                }
                catch (Exception ex)
                {
                    ac.raltaRix.Logger.Log(ex, "", "LogManager");
                }
            }
        }

        #endregion

    }
}
