// Stand-in for the Microsoft App Center packages (Microsoft.AppCenter, .Analytics, .Crashes),
// which are not served here: each call writes what it receives as one line to standard error and
// nothing is sent over the network.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static void Start(string appSecret, params Type[] services)
            => Console.Error.WriteLine($"AppCenter.Start: {appSecret} [{string.Join(", ", services.Select(service => service.Name))}]");

        internal static string Format(IDictionary<string, string> properties)
            => "{" + string.Join(", ", properties.Select(property => $"{property.Key}={property.Value}")) + "}";
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        public static void TrackEvent(string name, IDictionary<string, string> properties)
            => Console.Error.WriteLine($"Analytics.TrackEvent: {name} {AppCenter.Format(properties)}");
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        public static void TrackError(Exception exception, IDictionary<string, string> properties)
            => Console.Error.WriteLine($"Crashes.TrackError: {exception.GetType().Name}: {exception.Message} {AppCenter.Format(properties)}");
    }
}
