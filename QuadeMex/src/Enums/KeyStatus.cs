namespace QuadeMex.Enums
{
    /// <summary>
    /// Ответ контроллера на запрос прохода (байт 14 ответа).
    /// </summary>
    public enum KeyStatus : byte
    {
        EntryGranted = 0,
        Ok = EntryGranted,
        AccessDenied = 1,
        AccessTimeDenied = 2,
        PermissionExpired = 3,
        NotInKeyList = 4,
        KeyIsOut = 5,
        UnknownKeyId = 6,
        SyncKeyError = UnknownKeyId
    }
}
