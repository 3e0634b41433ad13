using System.Threading.Tasks;
using ControllerSubModule.Models;
using XamBasePacket.Bases;

namespace ControllerSubModule.WebApi
{
    public interface IControllerApiService
    {
        /// <summary>
        /// Запрос на вход в аккаунт
        /// </summary>
        /// <param name="userName">подключение пользователя</param>
        /// <param name="password">Пароль</param>
        Task<IResponse<WebApiData<UserResponse>>> Login(string userName, string password);

        /// <summary>
        /// Запрос на регистрацию аккаунта
        /// </summary>
        /// <param name="model">Данные регистрации пользователя</param>
        Task<IResponse<WebApiData<UserResponse>>> SignUp(RegisterModel model);

        /// <summary>
        /// Запрос на отправку Email с кодом для регистрации
        /// </summary>
        /// <param name="email">Email</param>
        Task<IResponse<WebApiData<SendCodeModel>>> SendCode(string email);

        /// <summary>
        /// Запрос на получение ключа
        /// </summary>
        Task<IResponse<WebApiData<KeyModel>>> GetKey();

        /// <summary>
        /// Запрос на сброс пароля
        /// </summary>
        Task<IResponse<WebApiData>> ResetPassword(string email);

        /// <summary>
        /// Запрос на смену пароля
        /// </summary>
        Task<IResponse<WebApiData>> ChangePassword(ChangePasswordRequest model);

        /// <summary>
        /// Запрос на получение удаленного ключа.
        /// </summary>
        Task<IResponse<WebApiData<KeyModelContainer>>> GetSelteZo();

        /// <summary>
        /// Запрос на удаление ключа
        /// </summary>
        /// <param name="key">Ключ</param>
        Task<IResponse<WebApiData>> DeleteSelteZo(string key);

        /// <summary>
        /// Запрос на обновление пользовательского ключа
        /// </summary>
        Task<IResponse<WebApiData>> UpdateRemoteSelteZo(uint rawId, ControlPointDto[] selteZoData);
        
        /// <summary>
        /// Отправить логи на сервер
        /// </summary>
        /// <returns></returns>
        Task<IResponse<WebApiData>> SendReport(ReportRequest request, string logsZipPath);
    }
}
