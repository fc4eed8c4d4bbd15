/*
 * Writes two kinds of log. Log(IMessage, mode) formats a device message as a text line, appends it
 * to mli.log under VELVIDEX.CommandLogPath and returns the line; the first call with a non-empty
 * path deletes old log files once per process. The log4net overloads record info and error lines
 * stamped with the calling assembly's version. Error lines are written once per distinct text,
 * keyed by an MD5 hash, and stop after ExitThread. Every method swallows its own exceptions, so a
 * logging failure never reaches the caller.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Quavedex.VELVIDEX.Messages;

namespace Quavedex.VELVIDEX
{
  public static class Logger
  {
    private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    /// <summary>
    /// Maps each MD5 hash to the error text already logged. It is never cleared, so each distinct
    /// error is logged once per process.
    /// </summary>
    private static readonly Hashtable _htError = new Hashtable();
    public static System.Collections.Generic.List<String> UsedResponses = new System.Collections.Generic.List<String>();
    private static bool _isInitialized = false;
    private static bool _exitthread = false;

    public enum FileLogMode
    {
      IN,
      OUT,
      INOUT
    }

    /// <summary>
    /// The flag is set before any delete, so the body runs only once even if a delete fails.
    /// </summary>
    private static void Initialize()
    {
      if (!_isInitialized)
      {
        _isInitialized = true;

        ////// Remove any existing log files
        foreach (var mode in
          Enum.GetValues(typeof(FileLogMode)).Cast<FileLogMode>().Where(mode => File.Exists(LogPath(mode))))
        {
          try
          {
            // Files are deleted only when the log directory exists; a failed delete is ignored.
            if (Directory.Exists(VELVIDEX.CommandLogPath))
            {
              File.Delete(LogPath(mode));
            }
          }
          catch (Exception)
          {

          }
        }
      }
    }

    /// <summary>
    /// Each path is the log directory joined to a fixed file name by a backslash, with no further
    /// checks.
    /// </summary>
    public static string LogPath(FileLogMode mode)
    {
      switch (mode)
      {
        case FileLogMode.IN:
          return VELVIDEX.CommandLogPath + @"\mli_in.log";
        case FileLogMode.OUT:
          return VELVIDEX.CommandLogPath + @"\mli_out.log";
        case FileLogMode.INOUT:
          return VELVIDEX.CommandLogPath + @"\mli.log";
        default:
          throw new ArgumentOutOfRangeException("mode");
      }
    }

    public static string Log(IMessage message, FileLogMode mode)
    {
      if (VELVIDEX.CommandLogPath != "")
      {
        Initialize();
      }

      var logtext = "";
      try
      {
        var messageTypeText = "";
        // This finds the enum name whose text matches the message type; messageTypeText stays
        // empty if none matches.
        foreach (Object enumItem in Enum.GetValues(typeof(VELVIDEX.MESSAGETYPES)))
        {
          if (enumItem.ToString() == message.Messagetype.ToString())
          {
            messageTypeText = enumItem.ToString();
            break;
          }
        }
        if (message.Messagetype == VELVIDEX.MESSAGETYPES.NOTIFICATION)
        {
          // The message is cast to NotificationMessage here. If that cast fails, the catch returns
          // whatever text was built so far, which is empty at this point.
          messageTypeText = messageTypeText + " " + VELVIDEX.GetNotificationName(((NotificationMessage)message).Notification.NOTIFICATION_ID);
        }

        if (mode == FileLogMode.IN)
        {
          // ToFileTime gives the current time as a Windows file time, a count of 100-nanosecond
          // ticks, so the lines sort by number. The data bytes appear as spaced lowercase hex.
          logtext += Environment.NewLine + DateTime.Now.ToFileTime() + " " + messageTypeText + " " + Shared.ByteArrayToString(message.GetData()) + " " + message.PlainText;
        }
        else if (mode == FileLogMode.OUT)
        {
          string commandText = "";
          foreach (Object enumItem in Enum.GetValues(typeof(VELVIDEX.COMMANDID)))
          {
            // There is no break here, so the last COMMANDID name equal to Command.PLAIN wins;
            // commandText stays empty if none matches.
            if (enumItem.ToString() == ((CommandMessage)message).Command.PLAIN)
            {
              commandText = enumItem.ToString();
            }
          }
          string dataText = "";
          var data = ((CommandMessage)message).Command.DATA;
          if (data != null)
          {
            dataText = Shared.ByteArrayToString(data);
          }
          logtext += Environment.NewLine + DateTime.Now.ToFileTime() + " " + messageTypeText + ": " + commandText + " " + dataText;
        }
        // For INOUT neither branch above runs, so an empty string is written and returned.
        if (VELVIDEX.CommandLogPath != "" && Directory.Exists(VELVIDEX.CommandLogPath))
        {
          // Every mode appends to the INOUT file, mli.log; the IN and OUT paths are only deleted
          // by Initialize and are never written here.
          using (var fs = new FileStream(LogPath(FileLogMode.INOUT), FileMode.Append, FileAccess.Write))
          {
            using (var br = new BinaryWriter(fs))
            {
              // The text goes out as its characters, with no length prefix, so the file stays
              // plain text.
              br.Write(logtext.ToCharArray());
            }
          }
        }

      }
      catch (Exception)
      {
      }
      return logtext;
    }

    #region Log

    #region Log4Net

    /// <summary>
    /// When o is given, a string is used as the name and any other object contributes its type
    /// name. The calling assembly's version leads the line.
    /// </summary>
    public static void Log(string info, object o=null)
    {
      try
      {
        if (o != null)
        {
          string name = o.GetType().ToString();
          if (o is string)
          {
            name = (String)o;
          }
          _log.Info(Assembly.GetCallingAssembly().GetName().Version + " (" + name + ") " + info);
        }
        else
        {
          _log.Info(Assembly.GetCallingAssembly().GetName().Version + info);          
        }
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// Log
    /// </summary>
    /// <param name="info">Message info.</param>
    public static void Log(Exception ex, string info, object o)
    {
      // Once ExitThread has been called, no error is logged at all.
      if (_exitthread)
      {
        return;
      }

      try
      {
        // A null o makes GetType throw; the catch swallows it, so nothing is logged.
        string name = o.GetType().ToString();
        if (o is string)
        {
          name = (string)o;
        }
        string errorText = " (" + name + ") " + info + " " + ex.Message + " " + ex.StackTrace;

        // The hash covers the message and stack trace, so the same exception thrown from the same
        // place is logged once, while a different stack gives a new entry. The hash also heads the
        // logged line.
        string errorHash = GetMd5Hash(errorText);

        if (!_htError.ContainsKey(errorHash))
        {
          _htError.Add(errorHash, errorText);
          var assemblyName = Assembly.GetCallingAssembly().GetName();
          _log.Error(errorHash + " " + assemblyName.Version + " (" + name + ") " + info, ex);
        }
      }
      catch (Exception)
      {
      }

    }

    /// <summary>
    /// Returns the md5 hash code of the text, or an empty string for empty text
    /// </summary>
    static string GetMd5Hash(string textToHash)
    {
      if (String.IsNullOrEmpty(textToHash))
      {
        return String.Empty;
      }

      // The text is encoded with code page 1252 before hashing. BitConverter yields dash-separated
      // uppercase pairs, so the result is 32 uppercase hex digits.
      MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
      Byte[] textBuffer = Encoding.GetEncoding(1252).GetBytes(textToHash);

      Byte[] hash = md5.ComputeHash(textBuffer);
      string hex = BitConverter.ToString(hash);
      hex = hex.Replace("-", "");
      return hex;
    }

    /// <summary>
    /// This is one-way: nothing in the class resets the flag.
    /// </summary>
    public static void ExitThread()
    {
      _exitthread = true;
    }

    #endregion Log4Net
    #endregion Log

  }
}
