/*
 * Stores and removes air key metadata and reader records, and checks incoming key data before it
 * is saved. Each method creates its own database context and disposes it on return, so calls share
 * no tracked entities. Key data arrives as bytes or JSON text: the byte overload decodes the bytes
 * and passes the text to the string overload, which deserializes it, checks the required fields
 * and rejects keys already stored. The save methods write the id that the store assigns back onto
 * the view model they were given.
 */
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using QuadeMex.Entities;
using QuadeMex.Enums.AirKeys;
using QuadeMex.Exceptions;
using QuadeMex.Interfaces;
using QuadeMex.Interfaces.SqLite;
using QuadeMex.Models.AirKeys;

namespace QuadeMex.Services.AirKeys
{
    public class AirKeysManager : IAirKeysManager
    {
        private readonly ISeltezoDbContextFactory _contextFactory;
        private readonly IMapper _mapper;

        public AirKeysManager(ISeltezoDbContextFactory contextFactory, IMapper mapper)
        {
            _contextFactory = contextFactory;
            _mapper = mapper;
        }

        public async Task<AirKeyVm> SaveAirKey(AirKeyVm key)
        {
            await using var context = _contextFactory.CreateSelteZoDbContext();
            var entity = _mapper.Map<AirKeyMetadata>(key);
            await context.AirKeysMetadata.AddAsync(entity);
            await context.CommitAsync();
            // The entity's id is only filled in once CommitAsync has stored the row, so it is read
            // afterwards. The caller's own view model is updated and returned.
            key.Id = entity.Id;
            return key;
        }

        public async Task<AirReaderVm> SaveAirReader(AirReaderVm reader)
        {
            await using var context = _contextFactory.CreateSelteZoDbContext();
            var entity = _mapper.Map<AirReader>(reader);
            await context.AirReaders.AddAsync(entity);
            await context.CommitAsync();
            reader.Id = entity.Id;
            return reader;
        }

        public async Task RemoveReader(AirReaderVm reader)
        {
            await using var context = _contextFactory.CreateSelteZoDbContext();
            // FindAsync looks up the reader by primary key, checking entities the context already
            // tracks before it queries the database.
            var readerEntity = await context.AirReaders.FindAsync(reader.Id);
            context.AirReaders.Remove(readerEntity);
            await context.CommitAsync();
        }

        public async Task RemoveKey(AirKeyVm key)
        {
            await using var context = _contextFactory.CreateSelteZoDbContext();
            // The key's readers are loaded with it, so the context tracks them as well when the
            // key is removed.
            var keyEntity = await context.AirKeysMetadata
                .Include(d => d.Readers)
                .FirstOrDefaultAsync(d => d.Id == key.Id);
            context.AirKeysMetadata.Remove(keyEntity);
            await context.CommitAsync();
        }

        public async ValueTask<AirKeyVm> ParseAndValidateAirKey(string rawText)
        {
            if (string.IsNullOrEmpty(rawText))
                throw new AirKeyException("Empty data");

            AirKeyVm key;
            try
            {
                key = JsonSerializer.Deserialize<AirKeyVm>(rawText);
            }
            catch (JsonException exception)
            {
                throw new AirKeyException("Parsing error", exception);
            }

            // A JSON literal null deserializes to a null key, and the null-conditional check
            // catches it. A Serial of 0 counts as missing, and the Key must be exactly 30
            // characters long.
            if (key?.Key == null
                || key.Key.Length != 30
                || key.Serial == 0
                || string.IsNullOrEmpty(key.Wiegand26)
                || string.IsNullOrEmpty(key.Wiegand34))
            {
                throw new AirKeyException("Key validation failed");
            }

            await using var context = _contextFactory.CreateSelteZoDbContext();
            // A match on either field is a duplicate, so a new key string that reuses a stored
            // serial is still rejected.
            if (await context.AirKeysMetadata.AnyAsync(d => d.Key == key.Key || d.Serial == key.Serial))
                throw new AirKeyException("Key duplicate error");

            return key;
        }

        public ValueTask<AirKeyVm> ParseAndValidateAirKey(byte[] rawData)
        {
            if (rawData == null || !rawData.Any())
                throw new AirKeyException("Empty data");

            // Encoding.Default is UTF-8 on .NET Core and later, but on .NET Framework it is the
            // system code page.
            var rawText = Encoding.Default.GetString(rawData);
            return ParseAndValidateAirKey(rawText);
        }

        public async Task<bool> IsReaderUnique(int keyId, long serial)
        {
            await using var context = _contextFactory.CreateSelteZoDbContext();
            // This returns true when the key has no reader with this device serial. An unknown
            // keyId also yields true.
            var isExist = await context.AirKeysMetadata
                .Include(d => d.Readers)
                .AnyAsync(d => d.Id == keyId && d.Readers.Any(c => c.DeviceSerial == serial));
            return !isExist;
        }

        public async Task<bool> IsAnyReaderForRangingBeacons()
        {
            await using var context = _contextFactory.CreateSelteZoDbContext();
            // A reader matches if either distance flag is set in its modes, for example
            // Screen|Distance.
            return await context.AirReaders
                .AnyAsync(r =>
                    r.CurrentModes.HasFlag(OpenByMode.Distance) ||
                    r.CurrentModes.HasFlag(OpenByMode.DistanceWithSensor));
        }

        public async Task<bool> IsAnyReaderForScreenDetection()
        {
            await using var context = _contextFactory.CreateSelteZoDbContext();
            return await context.AirReaders
                .AnyAsync(r => r.CurrentModes.HasFlag(OpenByMode.Screen));
        }
    }
}
