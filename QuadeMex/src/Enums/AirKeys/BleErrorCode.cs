namespace QuadeMex.Enums.AirKeys
{
    /// <summary>
    /// Ошибки обмена со считывателем (внутри приложения, по радио не передаются).
    /// Синонимы: вызывающий код ловит Unavailable, OpenByModeNotAllowed и ConnectionFailed,
    /// а BluetoothManager бросает BleDisabled, DeviceDoesNotSupportThisMode и BluetoothDeviceConnectionException.
    /// </summary>
    public enum BleErrorCode
    {
        BleDisabled = 1,
        Unavailable = BleDisabled,
        BluetoothDeviceConnectionException = 2,
        ConnectionFailed = BluetoothDeviceConnectionException,
        BluetoothDeviceDiscoverException = 3,
        ServiceNotFound = 4,
        CharacteristicCanNotRead = 5,
        CharacteristicCanNotWrite = 6,
        CommandResponseFailed = 7,
        CommandResultResponseFailed = 8,
        DeviceNotFound = 9,
        DeviceDoesNotSupportThisMode = 10,
        OpenByModeNotAllowed = DeviceDoesNotSupportThisMode,
        KeyNotFoundOrIvalidSize = 11,
        ReaderDuplicate = 12
    }
}
