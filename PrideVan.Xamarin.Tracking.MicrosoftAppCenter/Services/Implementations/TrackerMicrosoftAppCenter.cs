/*
 * Sends tracking calls to App Center. Events go to Analytics under the action name, tagged with
 * the deployment's distribution platform and the category. Errors go to Crashes with only the
 * caller's key/value pairs.
 */
using System;
using System.Collections.Generic;
using PrideVan.Tracking.Abstractions.Interfaces;
using PrideVan.Xamarin.Services.Interfaces.ParameterProviders;
using PrideVan.Xamarin.Tracking.MicrosoftAppCenter.Models;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;

namespace PrideVan.Xamarin.Tracking.MicrosoftAppCenter.Services.Implementations
{
	public class TrackerMicrosoftAppCenter : ITracker
	{
		/// <summary>
		/// Resolved once, when the instance is constructed, so the service locator must be
		/// configured before this tracker is created.
		/// </summary>
		private readonly IDeploymentCoreParameterProvider deploymentParameterProvider = CommonServiceLocator.ServiceLocator.Current.GetInstance<IDeploymentCoreParameterProvider>();

		public void TrackEvent(string category, string action, params (string key, string value)[] additionalParameters)
		{
			var parameters = new Dictionary<string, string>
			{
				{ TrackingParameterKey.DistributionPlatform.ToString(), deploymentParameterProvider.DistributionPlatform.ToString() },
				{ TrackingParameterKey.Category.ToString(), category }
			};

			// Dictionary.Add throws ArgumentException on a repeated key, including a caller key
			// named Category or DistributionPlatform.
			foreach (var (key, value) in additionalParameters)
			{
				parameters.Add(key, value);
			}

			Analytics.TrackEvent(action, parameters);
		}

		public void TrackError(Exception exception, params (string key, string value)[] additionalParameters)
		{
			var parameters = new Dictionary<string, string>();

			foreach (var (key, value) in additionalParameters)
			{
				parameters.Add(key, value);
			}

			Crashes.TrackError(exception, parameters);
		}
	}
}
