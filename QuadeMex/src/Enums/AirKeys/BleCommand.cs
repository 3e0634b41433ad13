namespace QuadeMex.Enums.AirKeys
{
    /// <summary>
    /// Код команды считывателю: байт 0 пакета, считыватель повторяет его в байте 0 ответа.
    /// 0 не используется: нулевой пакет очищает буфер перед командой.
    /// </summary>
    public enum BleCommand : byte
    {
        SendVisualSignal = 1,
        GetSerial = 2,
        GetSupportedModes = 3,
        OpenByScreen = 4,
        OpenByAppButton = 5,
        OpenByDistance = 6,
        OpenByDistanceWithSensor = 7
    }
}
