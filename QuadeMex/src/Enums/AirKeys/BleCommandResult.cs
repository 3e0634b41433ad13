namespace QuadeMex.Enums.AirKeys
{
    /// <summary>
    /// Результат команды: байт 1 ответа считывателя. 0 - ответа нет (очищенный буфер).
    /// </summary>
    public enum BleCommandResult : byte
    {
        NoContent = 0,
        Success = 1,
        AccessGranted = 2,
        AccessDenied = 3,
        UnknownKey = 4,
        UnknownCommand = 5
    }
}
