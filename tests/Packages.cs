/*
 * Builds throwaway firmware packages: deterministic payloads, a well-formed Intel HEX image and a
 * zip saved to a temporary .fwa file. Full returns the standard set of entries. Callers can change
 * them before Build zips them into a new file, and that file stays in the temp folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Ionic.Zip;

namespace Tests
{
    /// <summary>
    /// Firmware packages (.fwa zips) made for a test, and the parts put into them.
    /// </summary>
    public static class Packages
    {
        public const string Font = "/usr/share/fonts/truetype/dejavu/DejaVuSansMono.ttf";

        /// <summary>
        /// The same seed always gives the same bytes, so a package can be built again with the same
        /// contents.
        /// </summary>
        public static byte[] Bytes(int length, int seed)
        {
            var bytes = new byte[length];
            new Random(seed).NextBytes(bytes);
            return bytes;
        }

        /// <summary>
        /// An Intel-HEX image: an extended linear address, data records from 0x0100, end of file.
        /// </summary>
        public static string Hex(int records)
        {
            // Each record is kept as raw bytes: count, address high byte, address low byte, type,
            // data, and a checksum slot at the end. This first record is type 4 with upper address
            // 0.
            var lines = new List<byte[]> { new byte[] { 2, 0, 0, 4, 0, 0, 0 } };
            for (int i = 0; i < records; i++)
                lines.Add(new byte[] { 16, (byte)((0x100 + i * 16) >> 8), (byte)(i * 16), 0 }.Concat(Bytes(16, i)).Concat(new byte[1]).ToArray());
            // The end-of-file record: count 0, address 0, type 1.
            lines.Add(new byte[] { 0, 0, 0, 1, 0 });
            foreach (var line in lines)
                line[line.Length - 1] = (byte)(-line.Take(line.Length - 1).Sum(b => b));
            // BitConverter gives uppercase hex pairs joined by dashes, and removing the dashes
            // leaves the usual record text after the colon.
            return string.Join("\r\n", lines.Select(l => ":" + BitConverter.ToString(l).Replace("-", ""))) + "\r\n";
        }

        public static string Build(IDictionary<string, byte[]> entries)
        {
            // The Guid name makes every call a new file, and the caller owns it.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".fwa");
            using (var zip = new ZipFile())
            {
                foreach (var entry in entries)
                    zip.AddEntry(entry.Key, entry.Value);
                zip.Save(path);
            }
            return path;
        }

        /// <summary>
        /// With the defaults, the package's version 2.20 is above its required version 2.00.
        /// </summary>
        public static Dictionary<string, byte[]> Full(string version = "2.20", string required = "2.00")
        {
            return new Dictionary<string, byte[]>
            {
                { "required_fw.txt", Encoding.UTF8.GetBytes(required) },
                { "version.txt", Encoding.UTF8.GetBytes(version) },
                { "fs_main.bin", Bytes(16384 + 5000, 1) },
                { "re_main.bin", Bytes(5000, 2) },
                { "fpga_main.bin", Bytes(5000, 3) },
                { "font_main.ttf", File.ReadAllBytes(Font) },
                { "font2_main.ttf", File.ReadAllBytes(Font) },
                { "pic_main.hex", Encoding.ASCII.GetBytes(Hex(4)) },
            };
        }
    }
}
