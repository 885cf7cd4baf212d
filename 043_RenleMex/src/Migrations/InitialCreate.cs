/*
 * An Entity Framework Core migration for CacheDbContext that creates the Files table of the cache
 * index and drops it again on rollback.
 */
namespace RenleMex.Migrations
{
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;
    using System;


    /// <summary>
    /// Creates the Files table of the cache index.
    /// </summary>
    [DbContext(typeof(CacheDbContext))]
    [Migration("20200101000000_InitialCreate")]
    internal sealed class InitialCreate:
        Migration
    {
        protected override void Up(
            MigrationBuilder migrationBuilder)
        {
            // The columns follow ICachedFile plus FolderHash. Version, CloudVersion and FileSize
            // are required, while the two timestamps and the text columns other than Fullname may
            // be null.
            migrationBuilder.CreateTable(
                name: "Files",
                columns: table => new
                {
                    Fullname = table.Column<string>(nullable: false),
                    FolderHash = table.Column<string>(nullable: true),
                    Filename = table.Column<string>(nullable: true),
                    ProjectKey = table.Column<string>(nullable: true),
                    Version = table.Column<int>(nullable: false),
                    CloudVersion = table.Column<int>(nullable: false),
                    LastModifiedAt = table.Column<DateTime>(nullable: true),
                    LastSyncStartAt = table.Column<DateTime>(nullable: true),
                    FileSize = table.Column<long>(nullable: false),
                    Hash = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    // Fullname is the primary key, so each full name has at most one row, and
                    // inserting a second row with the same name fails.
                    table.PrimaryKey("PK_Files", x => x.Fullname);
                });
        }


        protected override void Down(
            MigrationBuilder migrationBuilder)
        {
            // Dropping the table removes every index entry along with it.
            migrationBuilder.DropTable(
                name: "Files");
        }
    }
}
