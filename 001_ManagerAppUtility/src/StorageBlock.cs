/*
 * Holds one required storage-block model and inherits a per-property error store. A null model is
 * rejected at construction.
 */
using System;
using PhyInterface.StructureTranslator.Models.StorageBlocks;

namespace Manager.AppUtility
{
    public class StorageBlock : DataErrorInfo
    {
        public GeneralStorageBlock Model { get; }

        public StorageBlock(GeneralStorageBlock model)
        {
            if (model == null)
                throw new ArgumentNullException(nameof(model));

            Model = model;
        }
    }
}
