using MarkdownDocumentViewer.Common.Xamarin.Services.Interfaces.ParameterProviders;
using PrideVan.Xamarin.Models;
using PrideVan.Xamarin.Services.Interfaces.ParameterProviders;

namespace MarkdownDocumentViewer.Xamarin.Services.Implementations.ParameterProviders
{
	/// <summary>
	/// Deployment Parameter Provider.
	/// </summary>
	public class DeploymentParameterProvider : IDeploymentParameterProvider,
	                                           IDeploymentCoreParameterProvider
	{
		/// <inheritdoc />
		public string ApplicationName => "Markdown Document Viewer";

		/// <inheritdoc />
		public string Version => "1.2.1";
		
		/// <inheritdoc />
		public string Author => "Example Software Studio";

		/// <inheritdoc />
		public DistributionPlatform DistributionPlatform => DistributionPlatform.Store;
	}
}
