using System;

namespace QuadeMex.Enums.AirKeys
{
    /// <summary>
    /// Способы открытия считывателя. Бит i соответствует байту i ответа GetSupportedModes
    /// (BluetoothManager.InitializeReader), порядок совпадает с командами OpenBy*.
    /// </summary>
    [Flags]
    public enum OpenByMode
    {
        None = 0,
        Screen = 1 << 0,
        AppButton = 1 << 1,
        Distance = 1 << 2,
        DistanceWithSensor = 1 << 3
    }
}
