// Stand-in for the Android platform, which can't run here: what Forms.Init hands to Xamarin.Forms
// (platform services, device info and system resources) and the one main thread.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace MarkdownDocumentViewer.Xamarin.Android
{
    /// <summary>
    /// The main thread: posted work and await continuations queue up here and run in order.
    /// </summary>
    public class MainThread : SynchronizationContext
    {
        /// <summary>
        /// Longer than any delay the app awaits on Android, so work still pending after a command
        /// comes back within it.
        /// </summary>
        private static readonly TimeSpan QuietPeriod = TimeSpan.FromMilliseconds(250);
        private readonly BlockingCollection<(SendOrPostCallback callback, object state)> queue = new();
        private int runningOperations;

        /// <summary>
        /// The thread that created the host.
        /// </summary>
        public Thread Thread { get; } = Thread.CurrentThread;

        public override void Post(SendOrPostCallback callback, object state) => queue.Add((callback, state));

        public override void OperationStarted() => Interlocked.Increment(ref runningOperations);

        public override void OperationCompleted() => Interlocked.Decrement(ref runningOperations);

        /// <summary>
        /// Runs the action, then the work it posts, until no async void operation is running and
        /// nothing more has been posted for the quiet period.
        /// </summary>
        public void Run(Action action)
        {
            SetSynchronizationContext(this);
            action();
            while (queue.TryTake(out var work, runningOperations > 0 ? Timeout.InfiniteTimeSpan : QuietPeriod))
                work.callback(work.state);
        }
    }

    public class PlatformServices : IPlatformServices
    {
        private readonly MainThread mainThread;

        public PlatformServices(MainThread mainThread) => this.mainThread = mainThread;

        public bool IsInvokeRequired => Thread.CurrentThread != mainThread.Thread;

        public string RuntimePlatform => Device.Android;

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action) => mainThread.Post(_ => action(), null);

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        /// <summary>
        /// Android's default text size in scaled pixels; the app names no other size.
        /// </summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
            => size == NamedSize.Default ? 14 : throw new NotSupportedException();

        public Color GetNamedColor(string name) => throw new NotSupportedException();

        public Ticker CreateTicker() => throw new NotSupportedException();

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException();

        public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();

        public string GetHash(string input) => throw new NotSupportedException();

        public string GetMD5Hash(string input) => throw new NotSupportedException();

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();

        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

        public void OpenUriAction(Uri uri) => throw new NotSupportedException();

        public void QuitApplication() => throw new NotSupportedException();
    }

    public class PhoneInfo : DeviceInfo
    {
        public override Size PixelScreenSize => new Size(1080, 1920);

        public override Size ScaledScreenSize => new Size(AndroidHost.Width, AndroidHost.Height);

        public override double ScalingFactor => 3;
    }

    public class SystemResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }
}
