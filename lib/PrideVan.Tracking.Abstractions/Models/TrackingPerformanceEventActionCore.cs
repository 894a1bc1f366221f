namespace PrideVan.Tracking.Abstractions.Models
{
    /// <summary>
    /// Actions of performance events; the member name is sent as the event name.
    /// </summary>
    public enum TrackingPerformanceEventActionCore
    {
        LoadNextPage
    }
}
