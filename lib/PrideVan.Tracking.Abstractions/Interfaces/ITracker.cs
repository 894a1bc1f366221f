using System;

namespace PrideVan.Tracking.Abstractions.Interfaces
{
    /// <summary>
    /// Reports events and errors to an analytics service; each additional parameter is one key and
    /// value pair of the report.
    /// </summary>
    public interface ITracker
    {
        void TrackEvent(string category, string action, params (string key, string value)[] additionalParameters);

        void TrackError(Exception exception, params (string key, string value)[] additionalParameters);
    }
}
