/*
 * Bindable window state made of four boolean properties. Each setter raises change notification
 * through the inherited RaisePropertyChanged only when the value really differs, so assigning the
 * same value again is silent. SetModel derives the toggle visibility, and sometimes shell
 * enablement, from a Status object's four readability flags.
 */
using PvPostProcModule.Models.PadfxDataModels;

namespace PvPostProcModule.Models.Core;
public class WindowSettingModel:BaseNotifyPropertyChanged
{
    public WindowSettingModel()
    {

    }

    /// <summary>
    /// The shell, explorer button and Stc selection start true, so they stay enabled or selected
    /// until something sets them otherwise.
    /// </summary>
    private bool _isPostProcShellEnabled=true;
    public bool IsPostProcShellEnabled
    {
        get 
        {
            return _isPostProcShellEnabled;
        }
        set 
        {
            if (_isPostProcShellEnabled != value)
            {
                _isPostProcShellEnabled = value;
                RaisePropertyChanged(nameof(IsPostProcShellEnabled));
            }
        }
    }

    private bool _isOpenPvDbExplorerButtonEnabled = true;
    public bool IsOpenPvDbExplorerButtonEnabled
    {
        get 
        {
            return _isOpenPvDbExplorerButtonEnabled;
        }
        set 
        {
            if (_isOpenPvDbExplorerButtonEnabled != value)
            {
                _isOpenPvDbExplorerButtonEnabled = value;
                RaisePropertyChanged(nameof(IsOpenPvDbExplorerButtonEnabled));
            }
        }
    }

    private bool _isStcSelected=true;
    public bool IsStcSelected
    {
        get 
        {
            return _isStcSelected;
        }
        set 
        {
            if (_isStcSelected != value)
            {
                _isStcSelected = value;
                RaisePropertyChanged(nameof(IsStcSelected));
            }
        }
    }

    /// <summary>
    /// Starts false, so the toggle button stays hidden until SetModel finds all four flags
    /// readable.
    /// </summary>
    private bool _isToggleButtonVisible;
    public bool IsToggleButtonVisible
    {
        get 
        {
            return _isToggleButtonVisible;
        }
        set 
        {
            if (_isToggleButtonVisible != value)
            {
                _isToggleButtonVisible = value;
                RaisePropertyChanged(nameof(IsToggleButtonVisible));
            }
        }
    }

  
    /// <summary>
    /// SetModel never sets IsPostProcShellEnabled back to true, so once it is disabled here it
    /// stays disabled until another caller enables it.
    /// </summary>
    public void SetModel(Status status)
    {

       if(status!=null&&status.IsIuCurveMoReadable==true && status.IsIuCurveSoReadable == true
            && status.IsPanelSoReadable == true && status.IsPanelMoReadable == true)
        {
            // The toggle is shown only when both the IuCurve and panel pairs are fully readable,
            // with all four flags true.
            IsToggleButtonVisible = true;
        }

        else if (status != null&&status.IsIuCurveSoReadable == true && status.IsIuCurveMoReadable == true
            && (status.IsPanelMoReadable == false || status.IsPanelSoReadable == false))
        {
            // Only the IuCurve pair is readable, so the toggle is hidden but the shell keeps its
            // current state.
            IsToggleButtonVisible = false;
        }

        else if (status != null && status.IsPanelSoReadable == true && status.IsPanelMoReadable == true
            && (status.IsIuCurveSoReadable == false || status.IsIuCurveMoReadable == false))
        {
            IsToggleButtonVisible = false;
        }

        else
        { 
            // This branch covers a null status and every case where neither pair is fully
            // readable. For example, IuCurveSo true with everything else false disables the shell.
            IsToggleButtonVisible = false; 
            IsPostProcShellEnabled = false;
        }

    }

}
