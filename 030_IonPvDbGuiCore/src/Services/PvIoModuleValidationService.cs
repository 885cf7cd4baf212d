/*
 * Checks a PvIoModule in two separate ways. Field validation checks text lengths and numeric
 * ranges. A database-state check compares the module's GuId and short name with the private
 * modules that the injected PvModuleFactory returns. The resulting IsDbValid state lets a caller
 * decide whether to insert, update, skip or reject the module.
 */
using System.Text;
using Ion.PvDb.Core.Models;
using Ion.PvDb.PanelsIo.Models;
using Ion.PvDbGui.Core.DbLogic;
using Ion.PvDbGui.Core.Interfaces;
using Ion.PvDbGui.Core.Mvvc.Models;
using System.Linq;

namespace Ion.PvDbGui.Core.Services;

public class PvIoModuleValidationService : IPvIoModuleValidationService
{
  private readonly PvModuleFactory _pvModuleFactory;

  public PvIoModuleValidationService(PvModuleFactory pvModuleFactory)
  {
    _pvModuleFactory = pvModuleFactory;
  }

  /// <summary>
  /// Used for optional text: null or whitespace passes, and otherwise the trimmed length is
  /// compared, so "  abc  " with a limit of 3 is not too long.
  /// </summary>
  private bool IsStringTooLong(string value, int length)
  {
    if(string.IsNullOrWhiteSpace(value)) return false;

    string trimmedResult = value.Trim();
    return trimmedResult.Length > length;
  }

  /// <summary>
  /// Used for required text: null or whitespace fails, and so does a trimmed length over the limit.
  /// </summary>
  private bool IsStringNullEmptyOrTooLong(string value, int length)
  {
    if (string.IsNullOrWhiteSpace(value)) return true;

    string trimmedResult = value.Trim();
    return trimmedResult.Length > length;
  }

  /// <summary>
  /// A null value counts as out of range, so any field passed here becomes required. NaN and
  /// infinities also fail, because their comparisons with the bounds come out false.
  /// </summary>
  private bool IsDoubleInRange(double? value, double min, double max)
  {
    if (!value.HasValue) return false;
    return value >= min && value <= max;
  }

  private bool IsLongInRange(long value, long min, long max)
  {
    return value >= min && value <= max;
  }

  public SimpleResult<IsDbValid> IsPvIoModuleValid(PvIoModule module)
  {
    var sb = new StringBuilder();

    int strLen = 255;
    if(IsStringNullEmptyOrTooLong(module.Supplier.Value, strLen)) sb.AppendLine("Supplier");
    if(IsStringNullEmptyOrTooLong(module.ModuleType.Value, strLen)) sb.AppendLine("ModuleType");
    if(IsStringNullEmptyOrTooLong(module.ShortName.Value, 14)) sb.AppendLine("ShortName");

    if (!IsDoubleInRange(module.NominalPower.Value, 0, Double.MaxValue)) sb.AppendLine("NominalPower");
    if (!IsDoubleInRange(module.Vmpp.Value, 0, Double.MaxValue)) sb.AppendLine("Vmpp");
    if (!IsDoubleInRange(module.Impp.Value, 0, Double.MaxValue)) sb.AppendLine("Impp");
    if (!IsDoubleInRange(module.Voc.Value, 0, Double.MaxValue)) sb.AppendLine("Voc");
    if (!IsDoubleInRange(module.Isc.Value, 0, Double.MaxValue)) sb.AppendLine("Isc");

    // Optional numbers are checked only when a value is present, so null leaves them valid.
    if (module.Noct.Value.HasValue)
    {
      if (!IsDoubleInRange(module.Noct.Value.Value, 0, Double.MaxValue)) sb.AppendLine("Noct");
    }

    if (!IsDoubleInRange(module.CurrentCoefficient.Value, 0, Double.MaxValue)) sb.AppendLine("CurrentCoefficient");
    // The full double range accepts any finite value, including negatives, so only a missing or
    // non-finite value fails.
    if (!IsDoubleInRange(module.VoltageCoefficient.Value, Double.MinValue, Double.MaxValue)) sb.AppendLine("VoltageCoefficient");

    if (module.PowerCoefficient.Value.HasValue)
    {
      if (!IsDoubleInRange(module.PowerCoefficient.Value.Value, Double.MinValue, Double.MaxValue)) sb.AppendLine("PowerCoefficient");
    }

    if (module.SerialResistance.Value.HasValue)
    {
      if (!IsDoubleInRange(module.SerialResistance.Value.Value, 0, Double.MaxValue)) sb.AppendLine("SerialResistance");
    }

    if(IsStringTooLong(module.CellType.Value, 255)) sb.AppendLine("CellType");

    if (module.NumberOfCells.Value.HasValue)
    {
      if (!IsLongInRange(module.NumberOfCells.Value.Value, 0, Int64.MaxValue)) sb.AppendLine("NumberOfCells");
    }

    if (module.MaxSystemVoltageEu.Value.HasValue)
    {
      if (!IsDoubleInRange(module.MaxSystemVoltageEu.Value, 0, Double.MaxValue)) sb.AppendLine("MaxSystemVoltageEu");
    }


    // The message lists every failing field, one name per line, not just the first.
    if(sb.Length>0)
    {
      return SimpleResult<IsDbValid>.Failure(IsDbValid.NotValidModule, sb.ToString());
    }
    
    return SimpleResult<IsDbValid>.Success(IsDbValid.ValidModule);

  }

  /// <summary>
  /// A short-name match is allowed only when a module with the same GuId has the first match's
  /// ShortName. For example, a stored row with this GuId and short name gives ValidNotDirty, while
  /// the short name used under another GuId gives NotValidSnMismatch. Without a short-name match,
  /// an existing GuId means update and no GuId match means insert.
  /// </summary>
  public IsDbValid IsPvIoModuleDbValid(PvIoModule module)
  {
    var myGuid = _pvModuleFactory.GetPrivateModulesByGuId(module.GuId);
    var mySn = _pvModuleFactory.GetPrivateModulesByShortName(module.ModuleShortName);

    if (mySn.Any())
    {
      if (myGuid.Any())
      {
        if(myGuid.Any(pvm => pvm.ShortName.Value == mySn.First().ShortName.Value))
        {
          return IsDbValid.ValidNotDirty;  //a fix becomes not dirty
        }
      }

      return IsDbValid.NotValidSnMismatch;  //prohibited
    }

    if(myGuid.Any())
    {
      return IsDbValid.ValidUpdate;   //nominal update
    }

    return IsDbValid.ValidDirty;  //dirty  (both new)
  }
}
