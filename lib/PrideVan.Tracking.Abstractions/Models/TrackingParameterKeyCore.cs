namespace PrideVan.Tracking.Abstractions.Models
{
    /// <summary>
    /// Keys of additional event parameters; the member name is sent as the key.
    /// </summary>
    public enum TrackingParameterKeyCore
    {
        Duration
    }
}
