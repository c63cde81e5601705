namespace AlteLio.CustomControls
{
    /// <summary>
    /// The one-byte tokens of the monitor's logic programs and their lookups.
    /// </summary>
    public static class TOKENS
    {
    }
}
