/*
 * Byte and file-name helpers: splitting a byte array on a separator sequence, checking a label
 * file name's length, and formatting bytes as hex for the logs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Quavedex.VELVIDEX
{
  static class Shared
  {
    /// <summary>
    /// Scans left to right. On a match, the bytes since the last cut become a part and the scan
    /// jumps past the separator, so matches never overlap. n matches give n+1 parts, empty ones
    /// included: {1,0,0,2} split on {0,0} gives {1} and {2}, and {0,0} alone gives two empty parts.
    /// </summary>
    internal static IEnumerable<byte[]> Separate(this byte[] source, byte[] separator)
    {
      var Parts = new List<byte[]>();

      var Index = 0;

      for (int i = 0; i < source.Length; ++i)
      {
        if (Equals(source, separator, i))
        {
          var Part = new byte[i - Index];
          Array.Copy(source, Index, Part, 0, Part.Length);
          Parts.Add(Part);
          Index = i + separator.Length;
          i += separator.Length - 1;
        }
      }
      var LastPart = new byte[source.Length - Index];
      Array.Copy(source, Index, LastPart, 0, LastPart.Length);
      Parts.Add(LastPart);

      return Parts.ToArray();
    }

    private static bool Equals(byte[] source, byte[] separator, int index)
    {
      // A separator that would run past the end of source counts as a mismatch.
      return !separator.Where((t, i) => index + i >= source.Length || source[index + i] != t).Any();
    }

    internal static void CheckFileNameLenght(string fileName)
    {
      // A name with no dot has no extension, so all of it is measured.
      string ext = fileName.Contains('.') ? "." + fileName.Split('.').Last().ToLower() : "";
      string name = fileName.Substring(0, fileName.Length - ext.Length);
      name = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(name.ToLower());
      // Only the part before the extension is measured, against LABEL_NAME_MAXLEN minus 4; for
      // example, "a.b.lbl" measures "a.b", which is 3 characters.
      if (name.Length > VELVIDEX.LABEL_NAME_MAXLEN - 4)
      {
        throw new APCException("Filename length error: '" + fileName + "' : " + fileName.Length + " (has to be " + VELVIDEX.LABEL_NAME_MAXLEN + ")");
      }
    }

    internal static String ByteArrayToString(Byte[] ba)
    {
      // Null and empty arrays both give an empty string.
      if (ba == null)
      {
        return "";
      }
      if (ba.Length == 0)
      {
        return "";
      }
      StringBuilder hex = new StringBuilder(ba.Length*2);
      foreach (Byte b in ba)
        hex.AppendFormat("{0:x2} ", b);
      return hex.ToString();
    }
  }
}
