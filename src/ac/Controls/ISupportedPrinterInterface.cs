/*
 * Contract for objects with a readable, replaceable array of SupportedPrinter values.
 */
namespace ac.Controls
{
    internal interface ISupportedPrinterInterface
    {
        SupportedPrinter[] SupportedPrinter { get; set; }
    }
}
