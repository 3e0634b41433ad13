using System.Threading;
using System.Threading.Tasks;
using ControllerSubModule.Models;
using ControllerSubModule.Models.Macs;
using Refit;

namespace ControllerSubModule.WebApi
{
    /// <summary>
    /// Контрактный интерфейс Refit для отправки запросов к api сервера долгого хранения
    /// </summary>
    public interface IMacsApi : IControllerApi
    {
        /// <summary>
        /// Запрос на проверку обновления прошивки устройств
        /// </summary>
        [Headers("Authorization: Bearer")]
        [Post("/api/check-update")]
        Task<OtaDto> CheckUpdate(OtaRequest request, CancellationToken cancellationToken);

        /// <summary>
        /// Запрос на удаление всех виртуальных ключей
        /// </summary>
        [Headers("Authorization: Bearer")]
        [Delete("/api/delete-all-virtual-key")]
        Task<WebApiData> DeleteAllViKeys(CancellationToken cancellationToken);
        
        /// <summary>
        /// Запрос для получения лимитов на выбор времени для календаря, времени до начала, 
        /// времени до конца, множителя времени проезда.
        /// Время проезда это время в течении которого можно двигаться сквозь шлагбаум
        /// аналогия светофор, зеленый свет "есть пропуск"
        /// </summary>
        [Headers("Authorization: Bearer")]
        [Post("/api/resource-sync")]
        Task<LimitsResponse> GetLimits(LimitsRequest request, CancellationToken cancellationToken);
        
        /// <summary>
        /// Возвращает AirKey привязанного к пользователю.
        /// </summary>
        [Headers("Authorization: Bearer")]
        [Get("/api/get-akey")]
        Task<WebApiData<AirKeyResponse>> GetAirKey(CancellationToken cancellationToken);
    }
}
