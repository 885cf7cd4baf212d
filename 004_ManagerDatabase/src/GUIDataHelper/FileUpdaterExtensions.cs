/*
 * Re-evaluates formula-driven values in a loaded tree view list. For each measurement whose
 * instruments are virtual, the matching interlayer measurement is wrapped in an
 * ObjectFunctionViewData, interpreted, and its values are written back.
 * ShouldConvertFileUsingFormulas decides from the header's last used display version whether this
 * pass is wanted.
 */
using InterLayer;
using InterLayer.Basics.Utilities;
using InterLayer.Core;
using InterLayer.InterLayerUtility;
using InterLayer.Measurements.DataSets.Measurement;
using InterLayer.Measurements.Protobuf.Conversion;
using InterLayer.Values.Units;
using Manager.Basics.Utilities;
using Manager.Database.Autotests;
using Manager.Database.DataSets;
using Manager.Database.Interfaces;
using Manager.Util;
using System;
using System.Linq;

namespace Manager.Database.GUIDataHelper 
{
    public static class FileUpdaterExtensions 
    {
        public static void ConvertFileUsingFormulas(this ListTreeViewData ltvd)
        {
            foreach (ITreeViewData treeViewData in ltvd)
            {
                if (treeViewData is TVDMeasurement tvdMeasurement && tvdMeasurement.Instruments?.IsVirtual() == true)
                {
                    var ofvd = new ObjectFunctionViewData(
                        new MeasurementInterlayerObject(
                            InterLayer.InterLayer.IntLayer.Measurements.FirstOrDefault(f => f.Id == treeViewData.ObjectID),
                            treeViewData),
                        ltvd.Header.DatabaseRegion);

                    ofvd.InterpretAll();
                    // Status from InterpretAll is copied into TempStatus before UpdateValues runs.
                    ofvd.TempStatus = ofvd.Status;
                    ofvd.UpdateValues();
                }
            }
        }

        public static bool ShouldConvertFileUsingFormulas(this ListTreeViewData treeViewData)
        {
            if (treeViewData == null)
                throw new ArgumentNullException("treeViewData");
            // True when the version is missing or exactly "1.0"; for "2.0" or any other string the
            // result is false.
            return treeViewData.Header.LastUsedDataDisplayVersion == null || treeViewData.Header.LastUsedDataDisplayVersion.Equals("1.0");
        }
    }
}
