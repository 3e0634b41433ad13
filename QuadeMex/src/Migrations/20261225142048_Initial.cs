/*
 * Creates the app's first SQLite schema and reverses it. It builds two independent key trees:
 * KeysMetadata owns ControlPoints, which own UsedHistoryRecords, and AirKeysMetadata owns
 * AirReaders and AirKeysUsedHistoryRecords. Up creates each parent table before the tables whose
 * foreign keys point at it, then indexes every foreign key column. Down drops children first, so
 * no dropped table is still referenced. Every foreign key cascades on delete, so removing one key
 * row removes its whole subtree.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace QuadeMex.src.Migrations
{
    /// <inheritdoc />
    public partial class Initial : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Air key records. Serial is a uint mapped to INTEGER, the key itself is a BLOB, and
            // both Wiegand strings are required. DateCreated and DateActivated are DateTimeOffset
            // values stored as TEXT, and DateActivated is the only nullable column.
            migrationBuilder.CreateTable(
                name: "AirKeysMetadata",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    Serial = table.Column<uint>(type: "INTEGER", nullable: false),
                    Key = table.Column<byte[]>(type: "BLOB", nullable: false),
                    Wiegand26 = table.Column<string>(type: "TEXT", nullable: false),
                    Wiegand34 = table.Column<string>(type: "TEXT", nullable: false),
                    DateCreated = table.Column<DateTimeOffset>(type: "TEXT", nullable: false),
                    DateActivated = table.Column<DateTimeOffset>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // This autoincrement Id is the value that AirReaders and
                    // AirKeysUsedHistoryRecords reference.
                    table.PrimaryKey("PK_AirKeysMetadata", x => x.Id);
                });

            // Keys for control points; no foreign key links this tree to AirKeysMetadata. ValidDue
            // is the only nullable column, and the rest, including SelteZoPassword and CloudUrl,
            // are required.
            migrationBuilder.CreateTable(
                name: "KeysMetadata",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    KeyName = table.Column<string>(type: "TEXT", nullable: false),
                    SelteZoPassword = table.Column<string>(type: "TEXT", nullable: false),
                    CloudUrl = table.Column<string>(type: "TEXT", nullable: false),
                    ValidDue = table.Column<DateTime>(type: "TEXT", nullable: true),
                    DateIssued = table.Column<DateTime>(type: "TEXT", nullable: false),
                    RawSelteZo = table.Column<uint>(type: "INTEGER", nullable: false),
                    Key = table.Column<byte[]>(type: "BLOB", nullable: false)
                },
                constraints: table =>
                {
                    // Referenced by ControlPoints.KeyMetadataId.
                    table.PrimaryKey("PK_KeysMetadata", x => x.Id);
                });

            // One row per air key use. Status is a byte column, the size of BleCommandResult, and
            // Mode is an int, the size of the OpenByMode flags that IHistoryRepo.AddAirKeyRecord
            // receives.
            migrationBuilder.CreateTable(
                name: "AirKeysUsedHistoryRecords",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    AirKeyId = table.Column<int>(type: "INTEGER", nullable: false),
                    Date = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Status = table.Column<byte>(type: "INTEGER", nullable: false),
                    Mode = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AirKeysUsedHistoryRecords", x => x.Id);
                    // Cascade: deleting an air key deletes its use history, so a key with 12
                    // records leaves none behind.
                    table.ForeignKey(
                        name: "FK_AirKeysUsedHistoryRecords_AirKeysMetadata_AirKeyId",
                        column: x => x.AirKeyId,
                        principalTable: "AirKeysMetadata",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Readers bound to an air key. DeviceSerial is a long and DeviceId is a Guid stored as
            // TEXT. AllowedModes and CurrentModes are int columns, wide enough for OpenByMode flag
            // sums such as Screen|AppButton|Distance = 1+2+4 = 7.
            migrationBuilder.CreateTable(
                name: "AirReaders",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    DeviceSerial = table.Column<long>(type: "INTEGER", nullable: false),
                    DeviceId = table.Column<Guid>(type: "TEXT", nullable: false),
                    AllowedModes = table.Column<int>(type: "INTEGER", nullable: false),
                    CurrentModes = table.Column<int>(type: "INTEGER", nullable: false),
                    AirKeyMetadataId = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AirReaders", x => x.Id);
                    // Cascade: deleting an air key also deletes every reader bound to it.
                    table.ForeignKey(
                        name: "FK_AirReaders_AirKeysMetadata_AirKeyMetadataId",
                        column: x => x.AirKeyMetadataId,
                        principalTable: "AirKeysMetadata",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Control points of a key. SerialNumber is required, while MasterSerialNumber and
            // Location are nullable. IsProtocol485 is a bool kept by SQLite as an INTEGER 0 or 1.
            migrationBuilder.CreateTable(
                name: "ControlPoints",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    SerialNumber = table.Column<int>(type: "INTEGER", nullable: false),
                    IsProtocol485 = table.Column<bool>(type: "INTEGER", nullable: false),
                    MasterSerialNumber = table.Column<int>(type: "INTEGER", nullable: true),
                    Location = table.Column<string>(type: "TEXT", nullable: true),
                    AlarmLocation = table.Column<int>(type: "INTEGER", nullable: false),
                    KeyMetadataId = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ControlPoints", x => x.Id);
                    // This cascade continues into UsedHistoryRecords, so deleting one KeysMetadata
                    // row removes its points and then every history row of those points.
                    table.ForeignKey(
                        name: "FK_ControlPoints_KeysMetadata_KeyMetadataId",
                        column: x => x.KeyMetadataId,
                        principalTable: "KeysMetadata",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Use history per control point. Status is an int column, the type of the DeviceStatus
            // passed to IHistoryRepo.AddRecord.
            migrationBuilder.CreateTable(
                name: "UsedHistoryRecords",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    ControlPointId = table.Column<int>(type: "INTEGER", nullable: false),
                    Date = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Status = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_UsedHistoryRecords", x => x.Id);
                    // Cascade: history is deleted along with its control point.
                    table.ForeignKey(
                        name: "FK_UsedHistoryRecords_ControlPoints_ControlPointId",
                        column: x => x.ControlPointId,
                        principalTable: "ControlPoints",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each foreign key column gets an index, which serves lookups by owner id, such as
            // IHistoryRepo.GetAirRecords, and the cascading deletes.
            migrationBuilder.CreateIndex(
                name: "IX_AirKeysUsedHistoryRecords_AirKeyId",
                table: "AirKeysUsedHistoryRecords",
                column: "AirKeyId");

            migrationBuilder.CreateIndex(
                name: "IX_AirReaders_AirKeyMetadataId",
                table: "AirReaders",
                column: "AirKeyMetadataId");

            migrationBuilder.CreateIndex(
                name: "IX_ControlPoints_KeyMetadataId",
                table: "ControlPoints",
                column: "KeyMetadataId");

            migrationBuilder.CreateIndex(
                name: "IX_UsedHistoryRecords_ControlPointId",
                table: "UsedHistoryRecords",
                column: "ControlPointId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Children go first: the two air key child tables and UsedHistoryRecords are dropped
            // before the tables they reference.
            migrationBuilder.DropTable(
                name: "AirKeysUsedHistoryRecords");

            migrationBuilder.DropTable(
                name: "AirReaders");

            migrationBuilder.DropTable(
                name: "UsedHistoryRecords");

            // Parents go last: AirKeysMetadata and ControlPoints once nothing points at them, then
            // KeysMetadata after ControlPoints, since ControlPoints references it.
            migrationBuilder.DropTable(
                name: "AirKeysMetadata");

            migrationBuilder.DropTable(
                name: "ControlPoints");

            migrationBuilder.DropTable(
                name: "KeysMetadata");
        }
    }
}
