namespace PrideVan.Tracking.Abstractions.Models
{
    /// <summary>
    /// Actions of general events; the member name is sent as the event name.
    /// </summary>
    public enum TrackingGeneralEventActionCore
    {
        Navigation
    }
}
