using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Ion.PvDbGui.Core.Mvvc.Events;
using Ion.PvDbGui.Core.Mvvc.Helpers;
using Ion.PvDbGui.Core.Mvvc.ViewModels;
using Ion.PvDbGui.Core.Translations;
using JetBrains.Annotations;

namespace Ion.PvDbGui.Core.Mvvc.Views
{
	/// <summary>
	/// Interaction logic for PvDbView.xaml
	/// </summary>
	public partial class PvDbView : Window
    {
        public PvDbViewModel ViewModel => (PvDbViewModel)DataContext;
        
        public PvDbView([NotNull] Tools.Common.IEventAggregator eventHub, [NotNull] PvDbViewModel shellViewModel, AlertBoxSubscription abSubscriptor)
        {
            // Size is set before InitializeComponent. The XAML sets no Width or Height, so these
            // values stand.
            AdjustSizeAndPosition();
            
            InitializeComponent();
            DataContext = shellViewModel;

            abSubscriptor.Subscribe(AlertBox, 3500);

            // Added after InitializeComponent, so it runs after Shell_Closing. It publishes
            // only when that handler did not cancel the close.
            Closing += (_, args) => { if (!args.Cancel) eventHub.Publish(new AppClosingEvent()); };
        }

        private void AdjustSizeAndPosition()
        {
            // if screen resolution width is < 1300, maximize width and height
            if (SystemParameters.WorkArea.Width < 1300)
            {
                Height = SystemParameters.WorkArea.Height;
                Width = SystemParameters.WorkArea.Width;
            }
            else
            {
                // 0.8 - 80% of screen resolution

                Height = SystemParameters.WorkArea.Height > 1600 ? 1100 : SystemParameters.WorkArea.Height * 0.8;
                // Example: a 1920 x 1040 work area gives 1536 x 832. A width above 2560 is capped
                // at 2034, a height above 1600 at 1100.
                Width = SystemParameters.WorkArea.Width > 2560 ? 2034 : SystemParameters.WorkArea.Width * 0.8;
            }
        }

        /// <summary>
        /// size changed event to save current height Width Resize Width and Resize Height
        /// </summary>
        private void RootElement_OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            ViewModel.WindowLeft = Left;
            ViewModel.WindowTop = Top;
            ViewModel.WindowResizeWidth = e.NewSize.Width;
            ViewModel.WindowResizeHeight = e.NewSize.Height;
            // Example: a width of 1400 gives (1400 - 400) / 2 + 30 = 530.
            ViewModel.PvListOfModulesViewModel.ResizeWidthValueWhenPrivateSelected = (ViewModel.WindowResizeWidth - 400) / 2 + 30;
        }

        /// <summary>
        /// Subscribed to Shell Closing event handler, when Window is closing.
        /// </summary>
        private void Shell_Closing(object sender, CancelEventArgs e)
        {
            // With no unsaved changes the window closes without asking.
            if (ViewModel.PvListOfModulesViewModel.JsonPvModulesList.IsDirty == false)
            {
                ViewModel.OnClose();
                return;
            }

            var mb = HelperClass.ShowCustomMessageBox(Translation.MessageBox_SaveChanges, Enums.Enums.CustomMessageBoxType.YesNo);
            switch (mb.ButtonSelected)
            {
                case Enums.Enums.ButtonSelected.Yes:
                    // Save runs first, so IsSavingCanceled reflects this save attempt when it is
                    // read on the next line.
                    ViewModel.PvListOfModulesViewModel.SaveToJsonFile(null);
                    if (ViewModel.PvListOfModulesViewModel.IsSavingCanceled) e.Cancel = true;
                    else ViewModel.OnClose();
                    break;
                case Enums.Enums.ButtonSelected.No:
                    ViewModel.OnClose();
                    break;
                // Any answer other than Yes or No keeps the window open, e.g. Cancel from the X
                // button.
                default:
                    e.Cancel = true;
                    break;
            }
        }
    }
}
