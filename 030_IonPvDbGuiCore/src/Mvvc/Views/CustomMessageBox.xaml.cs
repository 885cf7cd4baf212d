using System.Windows;
using System.Windows.Input;
using Ion.PvDbGui.Core.Mvvc.Enums;
using Ion.PvDbGui.Core.Mvvc.Helpers;
using Ion.PvDbGui.Core.Translations;

namespace Ion.PvDbGui.Core.Mvvc.Views
{
    /// <summary>
    /// Custom MessageBox.
    /// </summary>
    public partial class CustomMessageBox : System.Windows.Window, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Custom MessageBox type field.
        /// </summary>
        private readonly Enums.Enums.CustomMessageBoxType _customMessageBoxType;
        
        
        /// <summary>
        /// property changed event
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Property changed method
        /// </summary>
        /// <param name="propertyName"></param>
        protected virtual void RaisePropertyChanged(string propertyName)
        {
            // Bindings match by this string, so each literal passed in must equal its property
            // name exactly.
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        
        
        /// <summary>
        /// Button Selected field
        /// </summary>
        public Enums.Enums.ButtonSelected ButtonSelected { get; set; }

        private string _btn1Text;
        /// <summary>
        /// Button 1 text
        /// </summary>
        public string Btn1Text
        {
            get => _btn1Text;
            set
            {
                // Setting the same value again raises no PropertyChanged, so the bound button does
                // not refresh.
                if (_btn1Text == value) return;
                
                _btn1Text = value;
                RaisePropertyChanged("Btn1Text");
            }
        }
       

        private string _btn2Text;
        /// <summary>
        /// Button 2 text
        /// </summary>
        public string Btn2Text
        {
            get => _btn2Text;
            set
            {
                if (_btn2Text == value) return;
                
                _btn2Text = value;
                RaisePropertyChanged("Btn2Text");
            }
        }
        

        private string _btn3Text;
        /// <summary>
        /// Button 3 text
        /// </summary>
        public string Btn3Text
        {
            get => _btn3Text;
            set
            {
                if (_btn3Text == value) return;
                
                _btn3Text = value;
                RaisePropertyChanged("Btn3Text");
            }
        }


        private string _btn4Text;
        /// <summary>
        /// Button 4  text
        /// </summary>
        public string Btn4Text
        {
            get => _btn4Text;
            set
            {
                if (_btn4Text == value) return;
                
                _btn4Text = value;
                RaisePropertyChanged("Btn4Text");
            }
        }


        private bool _isBtn1Visible;
        /// <summary>
        /// Is Btn 1 Visible
        /// </summary>
        public bool IsBtn1Visible
        {
            get => _isBtn1Visible;
            set
            {
                if (_isBtn1Visible == value) return;
                
                _isBtn1Visible = value;
                RaisePropertyChanged("IsBtn1Visible");
            }
        }
        

        private bool _isBtn2Visible;
        /// <summary>
        /// Is Btn 2 Visible
        /// </summary>
        public bool IsBtn2Visible
        {
            get => _isBtn2Visible;
            set
            {
                if (_isBtn2Visible == value) return;
                
                _isBtn2Visible = value;
                RaisePropertyChanged("IsBtn2Visible");
            }
        }

        
        private bool _isBtn3Visible;
        /// <summary>
        /// Is Btn 3 Visible
        /// </summary>
        public bool IsBtn3Visible
        {
            get => _isBtn3Visible;
            set
            {
                if (_isBtn3Visible == value) return;
                
                _isBtn3Visible = value;
                RaisePropertyChanged("IsBtn3Visible");
            }
        }
        

        private bool _isBtn4Visible;
        /// <summary>
        /// Is Btn 4 Visible
        /// </summary>
        public bool IsBtn4Visible
        {
            get => _isBtn4Visible;
            set
            {
                if (_isBtn4Visible == value) return;
                
                _isBtn4Visible = value;
                RaisePropertyChanged("IsBtn4Visible");
            }
        }


        /// <summary>
        /// Custom MessageBoxes contractor
        /// </summary>
        public CustomMessageBox()
        { }

        /// <summary>
        /// Constructor for all custom MessageBox types
        /// </summary>
        /// <param name="message"> Message Box descriptive string</param>
        /// <param name="customMessageBoxType">Message box options</param>
        /// <param name="windowsLeft">PvDb window left property</param>
        /// <param name="windowTop">PvDb window top property</param>
        /// <param name="windowResizeWidth">PvDb widow width property</param>
        /// <param name="windowResizeHeight">PvDb window height property</param>
        public CustomMessageBox(string message, Enums.Enums.CustomMessageBoxType customMessageBoxType, double windowsLeft, double windowTop, double windowResizeWidth, double windowResizeHeight)
        {
            InitializeComponent();

            // The button text and visibility bindings in the XAML resolve against this window
            // itself.
            DataContext = this;

            // set new position
            Left = windowsLeft + (windowResizeWidth - ActualWidth) / 2;
            Top = windowTop + (windowResizeHeight - ActualHeight) / 2;

            // Kept for the click handlers, because Btn3 and Btn4 mean different answers depending
            // on the box type.
            _customMessageBoxType = customMessageBoxType;
            
            SetCustomBox(message, customMessageBoxType);
        }

        /// <summary>
        /// Constructor for all custom MessageBox types
        /// </summary>
        /// <param name="message">Message Box descriptive string</param>
        /// <param name="customMessageBoxType">Message box options</param>
        public CustomMessageBox(string message, Enums.Enums.CustomMessageBoxType customMessageBoxType)
        {
            InitializeComponent();

            DataContext = this;

            _customMessageBoxType = customMessageBoxType;

            SetCustomBox(message, customMessageBoxType);
        }


        /// <summary>
        /// Sets the custom Message Box window and buttons name and visibility, message string and so on by provided parameters
        /// </summary>
        /// <param name="message">MessageBox message string</param>
        /// <param name="customMessageBoxType">MessageBoxes Types: Ok, YesNo, YesNoCancel, YesToAllYesNoCancel</param>
        private void SetCustomBox(string message, Enums.Enums.CustomMessageBoxType customMessageBoxType)
        {
            //setting up the Message box type and buttons

            TxtBlockMessage.Text = message;
            
            
            // Buttons fill from the right: Btn4 is the rightmost in the StackPanel and always
            // carries the last choice (Cancel, No or Ok). A type that matches no branch leaves
            // every button hidden, since the visibility fields start false, so only the X button
            // remains.
            if (customMessageBoxType == Enums.Enums.CustomMessageBoxType.YesNoCancel)
            {
                IsBtn4Visible = true;
                IsBtn3Visible = true;
                IsBtn2Visible = true;
                IsBtn1Visible = false;
                Btn4Text = Translation.MessageBox_Cancel;
                Btn3Text = Translation.MessageBox_No;
                Btn2Text = Translation.MessageBox_Yes;
            }

            if (customMessageBoxType == Enums.Enums.CustomMessageBoxType.YesNo)
            {
                IsBtn4Visible = true;
                IsBtn3Visible = true;
                IsBtn2Visible = false;
                IsBtn1Visible = false;
                Btn4Text = Translation.MessageBox_No;
                Btn3Text = Translation.MessageBox_Yes;
            }

            if (customMessageBoxType == Enums.Enums.CustomMessageBoxType.Ok)
            {
                IsBtn4Visible = true;
                IsBtn3Visible = false;
                IsBtn2Visible = false;
                IsBtn1Visible = false;
                Btn4Text = Translation.MessageBox_Ok;
            }

            if (customMessageBoxType == Enums.Enums.CustomMessageBoxType.YesToAllYesNoCancel)
            {
                IsBtn4Visible = true;
                IsBtn3Visible = true;
                IsBtn2Visible = true;
                IsBtn1Visible = true;
                Btn4Text = Translation.MessageBox_Cancel;
                Btn3Text = Translation.MessageBox_No;
                Btn2Text = Translation.MessageBox_Yes;
                Btn1Text = Translation.MessageBox_YesToAll;
            }
        }
        
        /// <summary>
        /// mouse L Button Down to move the Custom message box window
        /// </summary>
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // WindowStyle is None, so there is no title bar; dragging anywhere on the window moves
            // it.
            DragMove();
        }

        /// <summary>
        /// subscrube to Btn exit click close button
        /// </summary>
        private void BtnExit_OnClick(object sender, RoutedEventArgs e)
        {
            // The X button reports Cancel for every box type, including YesNo and Ok. A caller
            // that only handles Yes or No gets neither from it.
            ButtonSelected = Enums.Enums.ButtonSelected.Cancel;
            // Setting DialogResult closes the window and ends ShowDialog. Every button sets it to
            // true, so callers must read ButtonSelected, not DialogResult.
            DialogResult = true;
        }

        /// <summary>
        /// Sets ButtonSelected to YesToAll and based on Custom message box type.
        /// </summary>
        private void Btn1_OnClick(object sender, RoutedEventArgs e)
        {
            ButtonSelected = Enums.Enums.ButtonSelected.YesToAll;
            DialogResult = true;
        }

        /// <summary>
        /// Sets ButtonSelected to Yes and based on Custom message box type.
        /// </summary>
        private void Btn2_OnClick(object sender, RoutedEventArgs e)
        {
            ButtonSelected = Enums.Enums.ButtonSelected.Yes;
            DialogResult = true;
        }

        /// <summary>
        /// Sets ButtonSelected to No and based on Custom message box type.
        /// </summary>
        private void Btn3_OnClick(object sender, RoutedEventArgs e)
        {
            // In a YesNo box Btn3 is labelled Yes, so here it answers Yes. Btn3 is hidden in an Ok
            // box, and no branch below covers that type.
            if (_customMessageBoxType == Enums.Enums.CustomMessageBoxType.YesNo)
                ButtonSelected = Enums.Enums.ButtonSelected.Yes;

            // In the Cancel-bearing types Btn3 is labelled No.
            if (_customMessageBoxType == Enums.Enums.CustomMessageBoxType.YesToAllYesNoCancel || _customMessageBoxType == Enums.Enums.CustomMessageBoxType.YesNoCancel)
                ButtonSelected = Enums.Enums.ButtonSelected.No;

            DialogResult = true;
        }

        /// <summary>
        /// Sets ButtonSelected to Cancel and based on Custom message box type.
        /// </summary>
        private void Btn4_OnClick(object sender, RoutedEventArgs e)
        {
            // Btn4 holds the last option of each type: No for YesNo, Cancel for YesNoCancel and
            // YesToAllYesNoCancel, Ok for Ok.
            if (_customMessageBoxType == Enums.Enums.CustomMessageBoxType.YesNo)
                ButtonSelected = Enums.Enums.ButtonSelected.No;

            if (_customMessageBoxType == Enums.Enums.CustomMessageBoxType.YesToAllYesNoCancel || _customMessageBoxType == Enums.Enums.CustomMessageBoxType.YesNoCancel)
                ButtonSelected = Enums.Enums.ButtonSelected.Cancel;

            if (_customMessageBoxType == Enums.Enums.CustomMessageBoxType.Ok)
                ButtonSelected = Enums.Enums.ButtonSelected.Ok;

            DialogResult = true;
        }
    }
}
