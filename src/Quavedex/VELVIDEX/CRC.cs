/*
 * Computes checksums two ways: a table-driven CRC-32 over any byte sequence, and a 16-bit CRC plus
 * start address and length read back from an embedded helper program. The table is built once in
 * the constructor and used by Get. CalculateChecksum writes the helper and the firmware to
 * temporary files and runs the helper. It then parses the helper's output lines into the public
 * fields StartAddress, Len and Crc.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Quavedex.VELVIDEX.Properties;

namespace Quavedex.VELVIDEX
{
	public class CRC
	{
		// basic CRC-32 generator polynomial
		private const uint S_GENERATOR = 0xEDB88320;
		/// <summary>
		/// 256 entries, one per byte value, each made by eight shift-and-XOR rounds; Get indexes it
		/// with the low byte of the running register.
		/// </summary>
		private readonly uint[] _mChecksumTable;
		/// <summary>
		/// StartAddress, Len and Crc are set only by CalculateChecksum; a value the helper does not
		/// print keeps its previous value.
		/// </summary>
		public uint StartAddress;
		public uint Len;
		public ushort Crc;

		public CRC()
		{
			_mChecksumTable = Enumerable.Range(0, 256).Select(i =>
			{
				var tableEntry = (uint) i;
				for (var j = 0; j < 8; ++j)
				{
					tableEntry = (tableEntry & 1) != 0
						? S_GENERATOR ^ (tableEntry >> 1)
						: tableEntry >> 1;
				}
				return tableEntry;
			}).ToArray();
		}

		public uint Get<T>(IEnumerable<T> byteStream)
		{
			try
			{
				// The register starts at 0xFFFFFFFF and each byte sets it to table[(reg & 0xFF) ^
				// byte] ^ (reg >> 8); the result is inverted, so an empty stream gives 0.
				// Convert.ToByte rejects values above 255 or non-numeric items, and those errors
				// are wrapped below.
				return ~byteStream.Aggregate(0xffffffff, (checksumRegister, currentByte) => _mChecksumTable[(checksumRegister & 0xFF) ^ Convert.ToByte(currentByte)] ^ (checksumRegister >> 8));
			}
			catch (FormatException err)
			{
				throw new Exception("Could not read the stream out as bytes.", err);
			}
			catch (InvalidCastException err)
			{
				throw new Exception("Could not read the stream out as bytes.", err);
			}
			catch (OverflowException err)
			{
				throw new Exception("Could not read the stream out as bytes.", err);
			}
		}

		public bool CalculateChecksum(byte[] picFirmwareBytes)
		{
			// The helper program is unpacked to a temporary .exe and run against a temporary
			// copy of the firmware. The .exe is named after an empty temporary file.
			var crcToolTempName = Path.GetTempFileName();
			// GetTempFileName creates an empty file, so the executable gets a new name with ".exe"
			// appended.
			var crcToolTempPath = crcToolTempName + ".exe";
			var tempFilePath = Path.GetTempFileName();
			try
			{
				File.WriteAllBytes(crcToolTempPath, Resources.PIC_CRC);
				File.WriteAllBytes(tempFilePath, picFirmwareBytes);
				if (File.Exists(tempFilePath))
				{
					//Process CRC exe
					var crcCalcProcess = new Process {StartInfo = new ProcessStartInfo
					{
						FileName = crcToolTempPath,
						Arguments = tempFilePath,
						UseShellExecute = false,
						RedirectStandardOutput = true,
						CreateNoWindow = true
					}};
					crcCalcProcess.Start();

					// Each output line is matched by prefix and parsed as a decimal number;
					// unknown lines are ignored, and a parse error falls to the catch below.
					while (!crcCalcProcess.StandardOutput.EndOfStream)
					{
						var line = crcCalcProcess.StandardOutput.ReadLine();
						if (line.StartsWith("START:"))
						{
							StartAddress = uint.Parse(line.Replace("START:", "").Trim());
						}
						else if (line.StartsWith("LEN:"))
						{
							Len = uint.Parse(line.Replace("LEN:", "").Trim());
						}
						else if (line.StartsWith("CRC:"))
						{
							Crc = ushort.Parse(line.Replace("CRC:", "").Trim());
						}
					}

					crcCalcProcess.Close();
					Thread.Sleep(200);
				}

				return true;
			}
			catch (Exception ex)
			{
				// Every failure is logged, then replaced by an APCException that does not carry
				// the original exception.
				Logger.Log(ex, "", this);
				throw new APCException("PIC Update failed - CRC generation failed");
			}
			finally
			{
				//Delete temporary files
				if (File.Exists(crcToolTempName)) File.Delete(crcToolTempName);
				if (File.Exists(crcToolTempPath)) File.Delete(crcToolTempPath);
				if (File.Exists(tempFilePath)) File.Delete(tempFilePath);
			}
		}
	}
}
