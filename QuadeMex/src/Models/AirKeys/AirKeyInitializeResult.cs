/*
 * Read-only result of setting up an air key, holding a serial, the allowed open modes, a Guid id
 * and a name. All four are fixed by the constructor.
 */
using System;
using QuadeMex.Enums.AirKeys;

namespace QuadeMex.Models.AirKeys
{
    public class AirKeyInitializeResult
    {
        public AirKeyInitializeResult(long serial, OpenByMode modes, Guid id, string name)
        {
            Serial = serial;
            Modes = modes;
            Id = id;
            Name = name;
        }

        public string Name { get; }
        public long Serial { get; }
        public OpenByMode Modes { get; }
        public Guid Id { get; }
    }
}
