using System.Threading;
using System.Threading.Tasks;
using ControllerSubModule.Models;
using ControllerSubModule.Models.Seltezo;
using Refit;

namespace ControllerSubModule.WebApi
{
    /// <summary>
    /// Контрактный интерфейс Refit для отправки запросов к api сервера долгого хранения
    /// </summary>
    public interface ISeltezoApi : IControllerApi
    {
        /// <summary>
        /// Запрос на авторизацию ВиКлюча. Нужен для получения Identifier и MasterCard
        /// </summary>
        [Post("/api/vkey-singin")]
        Task<WebApiData<SelteZoSignInDto>> SelteZoSignIn(SeltezoSignInRequest request, CancellationToken cancellationToken);

        /// <summary>
        /// Запрос на получение расписаний удаленного ключа.
        /// Опрос ведется по SelteZoId ключа
        /// </summary>
        [Get("/api/get-schedule/{keyIdentifier}")]
        Task<ControlPointsResponse> GetSchedules(string keyIdentifier, [Header("Authorization")] string authorization, 
            CancellationToken cancellationToken);

        /// <summary>
        /// Запрос для опроса состояния ключей по их id. 
        /// Опрос ведется по SelteZoId ключа
        /// </summary>
        [Post("/api/device-status")]
        Task<ControlPointsStatusResponse> DevicesStatus(
            StatusRequest ids, 
            [Header("Authorization")] string authorization, 
            CancellationToken cancellationToken);

        /// <summary>
        /// Проверка возможности использования AirKey из SelteZo.
        /// Проверка разрешения доступа по rawAirKey
        /// </summary>
        [Post("/api/check-akey")]
        Task<CheckAirKeyResponse> CheckAirKey(AirKeyRequest request, CancellationToken cancellationToken);

        /// <summary>
        /// Активация AirKey из SelteZo. Проверка разрешения доступа по rawAirKey
        /// Передается информация о СОМ порте.
        /// </summary>
        [Post("/api/activate-akey")]
        Task<WebApiData> ActivateAirKey(AirKeyRequest request, CancellationToken cancellationToken);
    }
}
