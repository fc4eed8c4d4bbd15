/*
 * Serializable printer kinds: Printer_NotDefined is zero, and each other member has a distinct
 * single-bit value.
 */
namespace ac.Controls
{
    using System;

    [Serializable]
    public enum SupportedPrinter
    {
        Printer_NotDefined,
        Printer_APC = 0x20,
        Printer_Hitachi = 0x10,
        Printer_NEXTGEN = 8,
        Printer_NG = 1,
        Printer_SLIc = 0x40,
        Printer_53 = 2
    }
}
