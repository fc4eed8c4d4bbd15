/*
 * Contract for objects that expose a settable Guid identifying a printer group.
 */
namespace ac.Controls
{
    using System;
    using System.Runtime.InteropServices;

    internal interface IPrinterGroupInterface
    {
        Guid PrinterGroup_ID { get; set; }
    }
}
