namespace ac.Controls.Global
{
    /// <summary>
    /// The kind of status a control reports; FlexButtonScroller blinks amber for Warning and red
    /// for Error.
    /// </summary>
    public enum ErrorType
    {
        Error,
        Warning
    }
}
