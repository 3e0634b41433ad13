using System.Collections.Generic;

namespace ControllerSubModule.Analytics
{
    public interface IAnalyticsService
    {
        /// <summary>
        /// Отправка параметров события событие в аналитику
        /// </summary>
        /// <param name="eventName">Имя события</param>
        void Track(string eventName);

        /// <summary>
        /// Отправка параметров события событие в аналитику
        /// </summary>
        /// <param name="eventName">Имя события</param>
        /// <param name="key">Ключ события</param>
        /// <param name="value">Значение события</param>
        void Track(string eventName, string key, string value);

        /// <summary>
        /// Отправить событие в аналитику
        /// </summary>
        /// <param name="eventName">Имя события</param>
        /// <param name="propertiesDic">Cобытия</param>
        void Track(string eventName, IDictionary<string, string> propertiesDic);

        /// <summary>
        /// Установить дефолтные системные свойства для события
        /// </summary>
        /// <param name="defaultProperties">Словарь свойств для добавления</param>
        void SetDefaultProperties(IDictionary<string, string> defaultProperties);

        /// <summary>
        /// Устанавливает ID для юзера
        /// </summary>
        /// <param name="userId">ID юзера</param>
        void IdentifyUser(string userId);
    }
}
