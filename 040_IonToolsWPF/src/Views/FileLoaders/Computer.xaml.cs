/*
 * File-loader view that lets the user pick a file from disk. Its command opens a system file
 * dialog that starts in a folder, which is either the command parameter or the first entry of the
 * recent-folders model, and that uses the Filter dependency property. When the user confirms, the
 * nested ViewModel turns the chosen path into a file object and publishes an OpenFileRequest
 * through the event aggregator. The view model also puts the user's Documents folder into an empty
 * recent-folders collection, so the fallback folder exists.
 */
using Ion.Tools.Common;
using Ion.Tools.Common.Events;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;

namespace Ion.Tools.WPF.Views.FileLoaders
{
	/// <summary>
	/// Interaction logic for Computer.xaml
	/// </summary>
	public partial class Computer : UserControl, IAppView
	{
		private readonly ViewModel viewModel;
		private const string DefaultFilter = "All files|*.*";

		#region Dependency properties

		public static readonly DependencyProperty FilterProperty = DependencyProperty.Register(nameof(Filter), typeof(string), typeof(Computer), new PropertyMetadata(defaultValue: DefaultFilter));

		#endregion

		#region Properties

		/// <summary>
		/// A single static instance, so every Computer view reports the same Info object.
		/// </summary>
		public static readonly IViewInfo ViewInfo = new FileLoaderViewInfo.Dynamic(new FileLoaderViewInfo(nameof(Computer), nameof(Computer)));

		public IViewInfo Info { get; } = ViewInfo;

		public IAppMenu Menu { get; } = new AppMenu();

		public Command OpenFileCommand { get; }

		public string? Filter
		{
			get => GetValue(FilterProperty) as string;
			set => SetValue(FilterProperty, value);
		}
		#endregion

		#region Constructors

		public Computer(ViewModel viewModel)
		{
			// The command is assigned before InitializeComponent, so it is already set when the
			// markup loads.
			this.OpenFileCommand = Command.Create(OpenFile);

			InitializeComponent();

			this.RootElement.DataContext = this.viewModel = viewModel;
		}
		#endregion

		#region Helpers
		private void OpenFile(object? parameter)
		{
			var currentFolder = parameter as IFile;
			// Any parameter that is not an IFile, including null, falls back to the first recent
			// folder.
			if (parameter is not IFile)
			{
				currentFolder = this.viewModel.Model?.FirstOrDefault();
			}

			// If there is no folder, for example an empty model, no dialog is shown.
			if (currentFolder is not null)
			{
				// A null or empty Filter falls back to "All files|*.*".
				var filter = string.IsNullOrEmpty(Filter) is true ? DefaultFilter : this.Filter;
				var openFileDialog = new OpenFileDialog()
				{
					CheckFileExists = true,
					Filter = filter,
					InitialDirectory = currentFolder.Location.LocalPath
				};

				var dialogResult = openFileDialog.ShowDialog();
				// ShowDialog returns a nullable bool, and only an explicit true, meaning the user
				// confirmed, opens the file; Cancel is ignored.
				if (dialogResult == true)
				{
					this.viewModel.Open(openFileDialog.FileName);
				}
			}
		}
		#endregion

		#region Nested types

		public sealed class ViewModel : ViewModel<IRecentFoldersCollection>
		{
			private readonly IEventAggregator eventAggregator;
			private readonly FileService fileService;

			public ViewModel(
				IRecentFoldersCollection model,
				IEventAggregator eventAggregator,
				FileService fileService)
			{
				this.eventAggregator = eventAggregator;
				this.fileService = fileService;

				// Seeds an empty collection with the Documents folder, so OpenFile has an initial
				// directory to start in.
				if (model.Count == 0)
				{
					model.Add(this.fileService.CreateFileInstance(new Uri(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments))));
				}

				this.Model = model;
			}

			public void Open(string filenameWithPath)
			{
				// Builds a file object from the full path and publishes a request that other
				// subscribers handle.
				var file = this.fileService.CreateFileInstance().From(filenameWithPath);
				this.eventAggregator.Publish(new OpenFileRequest(file));
			}
		}

		#endregion
	}
}
