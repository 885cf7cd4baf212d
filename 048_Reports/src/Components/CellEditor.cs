/*
 * Specializes the generic cell editor for DevExpress popup containers, handing the container to
 * the base constructor.
 */
using DevExpress.XtraBars;

namespace Reports.Components
{
  public class CellEditor : CellEditor<PopupControlContainer>
  {
    public CellEditor(PopupControlContainer popupContainer)
      : base(popupContainer)
    {
    }
  }
}
