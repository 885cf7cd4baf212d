/*
 * Lets a control return the controls it offers for printing as a list.
 */
using System.Collections.Generic;
using DevExpress.XtraPrinting;

namespace Manager.ExtendedControls
{
    public interface IMyManagerControl
    {
        List<IPrintable> GetPrintableControls();
    }
}
