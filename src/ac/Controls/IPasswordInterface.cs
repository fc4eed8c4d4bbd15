/*
 * Contract for objects that expose a settable Guid identifying a password.
 */
namespace ac.Controls
{
    using System;
    using System.Runtime.InteropServices;

    internal interface IPasswordInterface
    {
        Guid Password_ID { get; set; }
    }
}
