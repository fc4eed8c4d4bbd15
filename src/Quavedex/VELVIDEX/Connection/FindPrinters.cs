/*
 * Scans a subnet for printers of one kind. Each host number from 1 to 253 is put in place of the
 * asterisk in the range and pinged. If the host answers, its MAC address is looked up in the
 * system ARP table and matched against a fixed prefix for the requested type. When asked, Find
 * first calls itself once on the default range, so those hits come ahead of the requested range's.
 * For every answering host, GetMacID pings again, runs arp and parses the whole table.
 */
namespace Quavedex.VELVIDEX.Connection {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Text.RegularExpressions;

    public static class FindPrinters {
        public static List<string> Find(Printertype printertype, string IPRange = "192.168.173.*", bool addDefaultRange = true) {
            var returnList = new List<string>();
            var ip172Range = "192.168.173.*";
            // The recursive call passes false, so it recurses at most one level; when the two
            // ranges are equal only one scan runs.
            if (addDefaultRange && IPRange != ip172Range) {
                returnList = Find(printertype, ip172Range, false);
            }

            for (int i = 1; i < 254; i++) {
                try {
                    // Replace swaps every asterisk, so a range with two asterisks gets the same
                    // host number in both places.
                    string ip = IPRange.Replace("*", i.ToString());
                    if (cPing.Ping(ip, 1, 50)) {
                        switch (printertype) {
                            case Printertype.XLU:
                                // A host missing from the ARP table gives null here; StartsWith
                                // then throws, and the empty catch skips that host, as it does any
                                // other failure. The prefixes are uppercase and compared
                                // ordinally, which the ToUpper in GetMacID makes line up.
                                if (GetMacID(ip).StartsWith("00-50-C2-54", StringComparison.Ordinal)) {
                                    returnList.Add(ip);
                                }
                                break;
                            case Printertype.MLi:
                                if (GetMacID(ip).StartsWith("00-06-B3-01", StringComparison.Ordinal)) {
                                    returnList.Add(ip);
                                }
                                break;
                            case Printertype.XPORT:
                                if (GetMacID(ip).StartsWith("00-20-4A-A1", StringComparison.Ordinal)) {
                                    returnList.Add(ip);
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
                catch (Exception) {
                }
            }
            return returnList;
        }

        public static string GetMacID(string ip) {
            // Pings once more before reading the table, so the ARP cache can hold an entry for the
            // address.
            cPing.Ping(ip, 1, 50);
            List<MacIpPair> macIPPairs = GetAllMacAddressesAndIppairs();
            // FindIndex takes the first entry whose IP text matches exactly.
            int index = macIPPairs.FindIndex(x => x.IpAddress == ip);
            if (index >= 0) {
                return macIPPairs[index].MacAddress.ToUpper();
            }
            return null;
        }

        private static List<MacIpPair> GetAllMacAddressesAndIppairs() {
            Process pProcess = new Process {
                StartInfo = {
                    FileName = "arp", Arguments = "-a ", UseShellExecute = false, RedirectStandardOutput = true,
                    CreateNoWindow = true
                }
            };
            pProcess.Start();
            string strOutput = pProcess.StandardOutput.ReadToEnd();
            pProcess.WaitForExit();
            pProcess.Dispose();
            // ip matches four groups of one to three digits with optional dots; mac matches six
            // hex pairs with optional hyphens, read case-insensitively.
            const string pattern = @"(?<ip>([0-9]{1,3}\.?){4})\s*(?<mac>([a-f0-9]{2}-?){6})";
            return (from Match m in Regex.Matches(strOutput, pattern, RegexOptions.IgnoreCase)
                select new MacIpPair {MacAddress = m.Groups["mac"].Value, IpAddress = m.Groups["ip"].Value}).ToList();
        }

        private struct MacIpPair {
            public string MacAddress;
            public string IpAddress;
        }
    }
}
