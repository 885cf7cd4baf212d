/*
 * File-loader view that lists recent files and sample files. Its nested ViewModel exposes both
 * collections for binding. It also exposes a command that publishes an OpenFileRequest for the
 * chosen file through the event aggregator, and this view does not open the file itself.
 */
using Ion.Tools.Common;
using Ion.Tools.Common.Events;
using System.Windows;
using System.Windows.Controls;

namespace Ion.Tools.WPF.Views.FileLoaders
{
	/// <summary>
	/// Interaction logic for RecentFiles.xaml
	/// </summary>
	public partial class RecentFiles : UserControl, IAppView
	{
		private readonly ViewModel viewModel;

		#region Properties

		/// <summary>
		/// Shared static info whose display title is "Recent files"; every instance returns this
		/// same object.
		/// </summary>
		public static readonly IViewInfo ViewInfo = new FileLoaderViewInfo.Dynamic(new FileLoaderViewInfo(nameof(RecentFiles), "Recent files"));

		public IViewInfo Info { get; } = ViewInfo;

		public IAppMenu Menu { get; } = new AppMenu();

		#endregion

		#region Constructors

		public RecentFiles(ViewModel viewModel)
		{
			InitializeComponent();
			this.RootElement.DataContext = this.viewModel = viewModel;
		}
		#endregion

		#region Nested types

		public sealed class ViewModel : BindableObject
		{
			private readonly IEventAggregator eventAggregator;

			#region Properties

			public Command OpenFileCommand { get; }

			public IRecentFilesCollection RecentFiles { get; }
			public ISampleFilesCollection SampleFiles { get; }

			#endregion

			#region Constructors

			public ViewModel(
				IRecentFilesCollection recentFiles,
				ISampleFilesCollection sampleFiles,
				IEventAggregator eventAggregator)
			{
				this.eventAggregator = eventAggregator;
				this.RecentFiles = recentFiles;
				this.SampleFiles = sampleFiles;

				this.OpenFileCommand = Command.Create(OpenFile);
			}

			#endregion

			#region Helpers
			private void OpenFile(object? parameter)
			{
				// Only IFile parameters publish a request; null or any other type is ignored
				// silently.
				if (parameter is IFile fileToLoad)
				{
					this.eventAggregator.Publish(new OpenFileRequest(fileToLoad));
				}
			}
			#endregion
		}

		#endregion
	}
}
