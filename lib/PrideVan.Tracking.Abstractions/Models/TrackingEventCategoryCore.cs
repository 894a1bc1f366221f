namespace PrideVan.Tracking.Abstractions.Models
{
    /// <summary>
    /// Category of a tracked event; its member name is sent as the category.
    /// </summary>
    public enum TrackingEventCategoryCore
    {
        Action,
        Performance,
        Presentation,
        User,
        View
    }
}
