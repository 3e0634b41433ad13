// Key-file maker for tries and tests, written for this build: builds a key container (ControllerSubModule's SelteZoContainer),
// encrypts it with the app's own EncryptionService and file key (QuadeMex Constants), and seeds the same key into the
// web-API replacement's store, so that the app can import the file and sign in with it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using ControllerSubModule.Models;
using ControllerSubModule.SelteZo;
using QuadeMex.Services;

namespace WebApiServer
{
    public sealed class MadeKey
    {
        public SelteZoContainer Container { get; set; }
        public byte[] File { get; set; }
        public byte[] KeyBytes { get; set; }
        public byte[] Key1 { get; set; }
        public byte[] Key2 { get; set; }
        public ViKeyRecord Record { get; set; }
    }

    public static class KeyFileMaker
    {
        /// <summary>Makes a key of raw id <paramref name="rawId"/> for the controllers <paramref name="points"/>,
        /// reached at 127.0.0.1:<paramref name="controllerPort"/>; keyType 1 is a permanent key, 2 a temporary one.</summary>
        public static MadeKey Make(ApiStore store, string cloudUrl, string keyName, uint rawId, string password,
            uint keyValue, int controllerPort, IEnumerable<ControlPointDto> points, byte keyType = 1,
            byte[] key1 = null, byte[] key2 = null)
        {
            key1 ??= RandomNumberGenerator.GetBytes(32);
            key2 ??= RandomNumberGenerator.GetBytes(32);
            var id = BitConverter.GetBytes(rawId);
            if (BitConverter.IsLittleEndian) Array.Reverse(id);
            var keyBytes = id.Concat(new byte[] { 0, keyType }).ToArray();
            var pointList = points.ToList();

            var container = new SelteZoContainer
            {
                KeyName = keyName,
                SelteZoPassword = password,
                CloudUrl = cloudUrl,
                DateIssued = DateTime.Today,
                ValidDue = DateTime.Today.AddYears(1),
                EncryptionKeys = new SelteZoEncryption { Key1 = Convert.ToBase64String(key1), Key2 = Convert.ToBase64String(key2) },
                RawSelteZo = rawId,
                SelteZo = Convert.ToBase64String(keyBytes),
                ControlPoints = pointList.Select(p => new SelteZoController
                {
                    Name = p.Name, SerialNumber = p.Serial, IsProtocol485 = p.IsProtocol485,
                    MasterSerialNumber = p.MasterSerialNumber, Location = p.Location
                }).ToList()
            };

            var json = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(container));
            var file = new EncryptionService(null, null).Encrypt(json, QuadeMex.Constants.Constants.SelteZoEncryptionKey,
                QuadeMex.Constants.Constants.SelteZoVector);

            var record = new ViKeyRecord
            {
                RawId = rawId, Password = password, Value = keyValue, CloudIp = "127.0.0.1", Port = controllerPort,
                ControlPoints = pointList
            };
            lock (store)
            {
                store.ViKeys.RemoveAll(k => k.RawId == rawId);
                store.ViKeys.Add(record);
            }

            return new MadeKey { Container = container, File = file, KeyBytes = keyBytes, Key1 = key1, Key2 = key2, Record = record };
        }
    }
}
