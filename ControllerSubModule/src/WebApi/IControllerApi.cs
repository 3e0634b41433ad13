using System.Threading;
using System.Threading.Tasks;
using ControllerSubModule.Models;
using Refit;

namespace ControllerSubModule.WebApi
{
    /// <summary>
    /// Контрактный интерфейс Refit для отправки запросов к api сервера долгого хранения
    /// Апи для VKey
    /// </summary>
    public interface IControllerApi
    {
        /// <summary>
        /// Вход в аккаунт пользователя
        /// </summary>
        [Post("/api/singin")]
        Task<WebApiData<UserResponse>> Login(UserLoginRequest model, CancellationToken cancellationToken);

        /// <summary>
        /// Регистрация пользователя
        /// </summary>
        [Post("/api/singup")]
        Task<WebApiData<UserResponse>> SignUp(RegisterModel model, CancellationToken cancellationToken);

        /// <summary>
        /// Отправка кода для регистрации на почту
        /// </summary>
        [Post("/api/send-code")]
        Task<WebApiData<SendCodeModel>> SendCode(EmailRequest data, CancellationToken cancellationToken);

        /// <summary>
        /// Получение ключа собственником
        /// </summary>
        [Post("/api/get-key")]
        [Headers("Authorization: Bearer")]
        Task<WebApiData<KeyModel>> GetKey(CancellationToken cancellationToken);

        /// <summary>
        /// Запрос на сброс пароля
        /// </summary>
        [Post("/api/reset-password")]
        Task<WebApiData> ResetPassword(EmailRequest data, CancellationToken cancellationToken);

        /// <summary>
        /// Смена пароля пользователя
        /// </summary>
        [Post("/api/change-password")]
        [Headers("Authorization: Bearer")]
        Task<WebApiData> ChangePassword(ChangePasswordRequest request, CancellationToken cancellationToken);

        /// <summary>
        /// Запрос на получение удаленного ключа
        /// </summary>
        [Get("/api/get-new-virtual-key")]
        [Headers("Authorization: Bearer")]
        Task<WebApiData<KeyModelContainer>> GetSelteZo(CancellationToken cancellationToken);

        /// <summary>
        /// Запрос на удаление удаленного ключа
        /// </summary>
        /// <returns></returns>
        [Delete("/api/delete-virtual-key/{key}")]
        [Headers("Authorization: Bearer")]
        Task<WebApiData> DeleteSelteZo(string key, CancellationToken cancellationToken);

        /// <summary>
        /// Запрос на редактирование удаленного ключа
        /// </summary>
        [Put("/api/add-schedule")]
        [Headers("Authorization: Bearer")]
        Task<WebApiData> UpdateRemoteSelteZo(ControlPointsResponse data, CancellationToken cancellationToken);

        /// <summary>
        /// Send logs to server
        /// </summary>
        /// <param name="cancellationToken"></param>
        [Post("/api/report")]
        [Multipart("----MyGreatBoundary")]
        Task<WebApiData> SendReport(
          [AliasAs("text")] string text,
          [AliasAs("app_name")] string appName,
          [AliasAs("app_ver")] string appVersion,
          [AliasAs("user_name")] string name,
          [AliasAs("user_email")] string email,
          [AliasAs("archive")] StreamPart logs,
          CancellationToken cancellationToken);
    }    
}
