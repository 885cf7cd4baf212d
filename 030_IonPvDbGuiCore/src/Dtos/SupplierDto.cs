/*
 * Groups PV modules under a supplier name for display. ToString returns the name, so a WPF list
 * without a template shows it, and Modules starts as an empty list.
 */
using Ion.PvDb.PanelsIo.Models;
using Ion.PvDbGui.Core.Mvvc.ViewModels.Base;
using System.Collections.Generic;

namespace Ion.PvDbGui.Core.Dtos
{
    public class SupplierDto : ViewModelBase
    {
        public string SupplierName { get; set; }

        public List<PvIoModule> Modules { get; set; } = new();

        public SupplierDto(string supplierName)
        {
            SupplierName = supplierName;
        }

        public override string ToString()
        {
            return SupplierName;
        }
    }
}
