namespace AlteLio.CustomControls
{
    /// <summary>
    /// The extended data of one power module, read through the rectifier bridge.
    /// </summary>
    public class ExtendedRectifierData
    {
    }
}
