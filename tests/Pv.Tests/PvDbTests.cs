/*
 * Covers the PV module store. The tests check the content GuId computed from spec values, a
 * catalogue file that DataBaseWorker creates, fills and versions, migration of an old private
 * table, and PvModuleService with the factory's user database. Modules.Create yields modules with
 * equal spec values unless its arguments change them, and the GuId comparisons rely on that.
 * Catalogue and private files are temporary.
 */
using System.Data;
using System.Globalization;
using Ion.PvDb.Core.DbContext;
using Ion.PvDb.Core.Logic;
using Ion.PvDb.Core.Models;
using Ion.PvDb.PanelsIo;
using Ion.PvDb.PanelsIo.Factory;
using Ion.PvDb.PanelsIo.Models.Db;
using Xunit;

namespace Pv.Tests
{
    // 012 (referenced for the data definitions) declares a global namespace SqlLitePhyInterface.
    using SqlLitePhyInterface = Ion.PvDb.Core.DbContext.SqlLitePhyInterface;

    /// <summary>
    /// GuId follows content: modules equal in spec values get equal ids, which lets the later tests
    /// find, update and delete modules by it.
    /// </summary>
    public class GuIdTests
    {
        [Fact]
        public void Content_id_is_the_md5_of_the_spec_values_in_property_order()
        {
            // Supplier, type, then the numbers invariant, negatives with "N"; short name and empty tolerances add nothing.
            // MD5("Sun WorksSW-30030032.59.23409.8450.005N0.12N0.40.70.35Mono601000")
            Assert.Equal("P9692DFEA575004F4BCB32062762989AD", Modules.Create().GuId);
        }

        [Fact]
        public void Content_id_ignores_the_short_name_and_follows_each_spec_value()
        {
            var module = Modules.Create();
            var id = module.GuId;

            module.ShortName.Value = "Other";
            Assert.Equal(id, module.GuId);
            Assert.Equal(id, Modules.Create(shortName: "X").GuId);

            // The id is computed from the current values each time: 9.81 changes it, and 9.8
            // brings the first id back.
            module.Isc.Value = 9.81;
            Assert.NotEqual(id, module.GuId);
            module.Isc.Value = 9.8;
            Assert.Equal(id, module.GuId);
            // Only the sign differs from -0.12, and that alone changes the id.
            module.VoltageCoefficient.Value = 0.12;
            Assert.NotEqual(id, module.GuId);
        }
    }

    public class CatalogueTests
    {
        [Fact]
        public void Catalogue_is_created_filled_and_read_back_with_its_version()
        {
            var file = Modules.TempFile("public.db");
            var first = Modules.Create();
            first.ModelId.Value = 7;
            var second = Modules.Create("Other Energy", "OE-1", "OE1");
            second.Vmpp.Value = 31;

            // Even with isReadOnly true, CreateDataBase and FillDataBase succeed through this
            // worker; the password argument is null.
            using var worker = new DataBaseWorker(file, null, isReadOnly: true);
            Assert.True(worker.CreateDataBase().IsSuccess);
            Assert.True(worker.FillDataBase(new List<PvModule> { first, second }, "2.1.0", "spring list").IsSuccess);

            var modules = worker.GetAllModules().Value;
            // Modules come back in insertion order, each with its GuId and short name unchanged.
            Assert.Equal(new[] { first.GuId, second.GuId }, modules.Select(m => m.GuId));
            Assert.Equal(new[] { "SW300", "OE1" }, modules.Select(m => m.ShortName.Value));
            var version = Assert.Single(worker.GetAllVersions().Value);
            Assert.Equal(("2.1.0", "spring list"), (version.Version, version.Description));
            Assert.Equal("2.1.0", worker.GetLatestVersion().Value.Version);

            // The table exists now: a second create fails.
            Assert.True(worker.CreateDataBase().IsFailed);
        }

        [Fact]
        public void A_fill_without_the_table_fails_and_a_module_without_a_bifaciality_factor_is_filled()
        {
            var module = Modules.Create();
            module.BifacialityFactor.Value = null;

            using var worker = new DataBaseWorker(Modules.TempFile("public.db"), null);
            // Filling before the table exists reports failure in the result rather than throwing.
            Assert.True(worker.FillDataBase(new List<PvModule> { module }, "1.0.0", "x").IsFailed);

            worker.CreateDataBase();
            Assert.True(worker.FillDataBase(new List<PvModule> { module }, "1.0.0", "x").IsSuccess);
            Assert.Equal(module.GuId, Assert.Single(worker.GetAllModules().Value).GuId);
        }

        [Fact]
        public void Old_private_database_is_migrated_in_place_once()
        {
            var file = Modules.TempFile("Private.db");
            using (var db = new SqlLitePhyInterface(file, null, false))
            {
                // The old layout has no GuId column, no BifacialityFactor column and no versioning
                // table, and it stores the current coefficient as 5, in mA/°C.
                db.CreateTable("PvPanels", new List<string>
                {
                    "Id INTEGER PRIMARY KEY", "Supplier NVARCHAR(256) NOT NULL", "ModuleType NVARCHAR(256) NOT NULL",
                    "ShortName NVARCHAR(14) NOT NULL", "NominalPower DOUBLE NOT NULL", "Vmpp DOUBLE NOT NULL",
                    "Impp DOUBLE NOT NULL", "Voc DOUBLE NOT NULL", "Isc DOUBLE NOT NULL", "Noct DOUBLE",
                    "CurrentCoefficient DOUBLE NOT NULL", "VoltageCoefficient DOUBLE NOT NULL", "PowerCoefficient DOUBLE",
                    "SerialResistance DOUBLE", "PosPowerTolerance DOUBLE", "NegPowerTolerance DOUBLE",
                    "CellType NVARCHAR(64) NOT NULL", "NumberOfCells INTEGER", "MaxSystemVoltageEu DOUBLE"
                });
                db.ExecuteNonQuery("insert into PvPanels(Supplier, ModuleType, ShortName, NominalPower, Vmpp, Impp, Voc, Isc, Noct, " +
                                   "CurrentCoefficient, VoltageCoefficient, PowerCoefficient, SerialResistance, CellType, NumberOfCells, MaxSystemVoltageEu) " +
                                   "values('Sun Works', 'SW-300', 'SW300', 300, 32.5, 9.23, 40, 9.8, 45, 5, -0.12, -0.4, 0.35, 'Mono', 60, 1000);");
            }

            // Run twice on purpose: the second run must neither scale the coefficient again nor
            // add a second version row.
            new MigrationUtility(file, null).Migrate();
            new MigrationUtility(file, null).Migrate();

            using (var db = new SqlLitePhyInterface(file, null, false))
            {
                // Migration leaves exactly one version row, 1.0.0.
                var version = Assert.Single(db.GetDataTable("SELECT * FROM DBVersioning").Rows.Cast<DataRow>());
                Assert.Equal("1.0.0", version["Version"]);
                var row = db.GetDataTable("SELECT * FROM PvPanels").Rows[0];
                // 5 mA/°C became 0.005 A/°C once, bifaciality defaults to 0.
                Assert.Equal(0.005, Convert.ToDouble(row["CurrentCoefficient"], CultureInfo.InvariantCulture), 12);
                Assert.Equal(0.0, row["BifacialityFactor"]);
                var expected = Modules.Create();
                expected.BifacialityFactor.Value = 0;
                // The migration writes the same GuId that a current module gets with bifaciality
                // 0, and CreateFromDataRow rebuilds that id from the row.
                Assert.Equal(expected.GuId, row["GuId"]);
                Assert.Equal(expected.GuId, CreatePvModule.CreateFromDataRow(row).GuId);
            }
        }
    }

    public class PvModuleServiceTests
    {
        // The factory migrates only the first user database of a process: every test here uses this one.
        private static readonly string PrivateDb = Modules.TempFile("Private.db");

        /// <summary>
        /// Each service starts from an emptied user database, cleared through the factory for the
        /// shared path. publicDb may be null, and "secret" is the public file's password.
        /// </summary>
        private static PvModuleService CreateService(string publicDb = null)
        {
            var settings = new DbSettings();
            settings.SetPrivateDbValues(PrivateDb);
            settings.SetPublicDbValues(publicDb, "secret");
            PvModuleDatabaseFactory.GetUserDatabase(PrivateDb, null, true).Clear();
            return new PvModuleService(settings, new PvDbModuleCache());
        }

        [Fact]
        public void Private_module_is_inserted_found_renamed_and_deleted_by_GuId()
        {
            var service = CreateService();
            var module = Modules.Create("Private Solar", "PS-1", "PS1");
            service.InsertPvModule(Modules.Create());
            service.InsertPvModule(module);

            // The search ignores case and matches part of the supplier name: "private" and
            // "PRIVATE" both find "Private Solar" but not the other module.
            var found = Assert.Single(service.GetContainsInSupplier("private", QType.Private));
            Assert.Equal(module.GuId, found.GuId);
            Assert.Equal(0.7, found.BifacialityFactor.Value);

            found.ShortName.Value = "Renamed";
            // The short name is not part of the GuId, so the renamed module still matches the
            // stored one.
            Assert.True(service.UpdatePvModule(found));
            Assert.Equal("Renamed", service.GetContainsInSupplier("PRIVATE", QType.Private).Single().ShortName.Value);

            Assert.True(service.DeletePvModule(found));
            // Only the module inserted first remains.
            Assert.Equal(new[] { "Sun Works" }, service.GetWholePrivateDb().Select(m => m.SupplierName));
        }

        [Fact]
        public void User_database_works_as_a_collection()
        {
            // Called only to clear the shared user database.
            CreateService();
            var db = PvModuleDatabaseFactory.GetUserDatabase(PrivateDb, null, true);
            var first = Modules.Create();
            var second = Modules.Create("Other Energy", "OE-1", "OE1");
            db.Add(first);
            db.Add(second);

            Assert.Equal(2, db.Count);
            Assert.True(db.Contains(second));
            Assert.Equal(new[] { first.GuId, second.GuId }, db.Select(m => m.GuId));

            // Empty optional values are written as SQL NULL and read back as null.
            var replacement = Modules.Create("Third", "T-1", "T1");
            replacement.Noct.Value = null;
            // The indexer replaces the module at index 0 in place.
            db[0] = replacement;
            Assert.Null(db[0].Noct.Value);
            Assert.Equal("Third", db[0].SupplierName);

            Assert.True(db.Remove(second));
            Assert.False(db.Contains(second));
            // Remove returns true, and the order of what remains is kept.
            Assert.Equal(new[] { replacement.GuId }, db.Select(m => m.GuId));
        }

        [Fact]
        public void Public_catalogue_is_searched_by_supplier_and_is_read_only()
        {
            var publicDb = Modules.TempFile("public.db");
            var listed = Modules.Create();
            listed.ModelId.Value = 7;
            // The worker is disposed before the service opens the same file.
            using (var worker = new DataBaseWorker(publicDb, "secret", isReadOnly: true))
            {
                worker.CreateDataBase();
                worker.FillDataBase(new List<PvModule> { listed, Modules.Create("Other Energy", "OE-1", "OE1") }, "1.0.0", "public");
            }
            var service = CreateService(publicDb);

            var found = Assert.Single(service.GetContainsInSupplier("sun", QType.Public));
            // Modules from the public catalogue are read-only and keep their ModelId.
            Assert.True(found.IsReadOnly);
            Assert.Equal(listed.GuId, found.GuId);
            Assert.Equal(7, found.ModelId.Value);
            // An empty search string matches both catalogue modules.
            Assert.Equal(2, service.GetContainsInSupplier("", QType.Public).Count);

            // Adding through the predefined database throws ReadOnlyException.
            Assert.Throws<ReadOnlyException>(() => PvModuleDatabaseFactory.GetPredefinedDatabase(publicDb, "secret").Add(listed));
        }
    }
}
