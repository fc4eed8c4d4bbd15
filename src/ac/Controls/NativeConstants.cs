/*
 * Win32 values for handling a mouse-activation message: the message code and the four results a
 * window may return.
 */
namespace ac.Controls
{
    using System.Security;

    internal static class NativeConstants
    {
        internal const uint MA_ACTIVATE = 1;
        internal const uint MA_ACTIVATEANDEAT = 2;
        internal const uint MA_NOACTIVATE = 3;
        internal const uint MA_NOACTIVATEANDEAT = 4;
        internal const uint WM_MOUSEACTIVATE = 0x21;
    }
}
