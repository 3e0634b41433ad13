namespace ControllerSubModule.Models
{
    /// <summary>
    /// Коды ошибок для работы с SQL базой
    /// </summary>
    public enum ErrorCodes
    {
        /// <summary>
        /// Ошибка при отправке email
        /// </summary>
        EmailSendError = 1002,
        
        /// <summary>
        /// Email занят
        /// </summary>
        EmailAlreadyInUse = 1003,
        
        /// <summary>
        /// Доступных ключей не найдено
        /// </summary>
        NoKeyAvailable = 1004,
        
        /// <summary>
        /// Ошибка при проверки ключа
        /// </summary>
        KeyValidationError = 1005,
        
        /// <summary>
        /// Неверный пароль
        /// </summary>
        WrongPassword = 1006,
        
        /// <summary>
        /// Неправильный email
        /// </summary>
        WrongEmail = 1007,
        
        /// <summary>
        /// Ошибка запроса
        /// </summary>
        RequestError = 1008,
        
        /// <summary>
        /// Ошибка при сохранении пароля
        /// </summary>
        PasswordSaveError = 1009,
        
        /// <summary>
        /// Ошибка восстаноления пароля
        /// </summary>
        PasswordRecoveryError = 1010,
        
        NoSelteZoFound = 1011,
        
        SelteZoLimitReached = 1012,
        
        DeleteError = 1013,
        
        NoSchedulesFound = 1014,
        
        AddError = 1015,
        
        AddScheduleSelteZoError = 1016,
        
        DeviceModelNotFound = 1017,
        
        FirmwareNotFound = 1018,
        
        AirKeyNotFound = 1021,
        
        NoAirKeyAvailable = 1022
    }
}
