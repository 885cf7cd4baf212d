using System.ComponentModel;
using Manager.Database.Interfaces;

namespace Manager.Database.GUIDataHelper
{
    /// <summary>
    /// The objects of a structure object's measurements, inspections and autotests.
    /// </summary>
    public class StructureBaseObjectList : BindingList<IBaseObject>
    {
    }
}
