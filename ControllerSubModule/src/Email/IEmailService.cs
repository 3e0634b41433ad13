using System.Threading.Tasks;

namespace ControllerSubModule.Email
{
    /// <summary>
    /// Контрактный интерфейс для работы с email сообщениями
    /// </summary>
    public interface IEmailService
    {
        /// <summary>
        /// Отправка текстового сообщения
        /// </summary>
        /// <param name="email">Email адрес</param>
        /// <param name="subject">Тема сообщения</param>
        /// <param name="message">Текст сообщения</param>
        /// <returns></returns>
        Task SendEmailAsync(string email, string subject, string message);
        
        /// <summary>
        /// Отправка текстового сообщения с файлом вложением
        /// </summary>
        /// <param name="email">Email адрес</param>
        /// <param name="subject">Тема сообщения</param>
        /// <param name="htmlMessage">Текст сообщения</param>
        /// <param name="filePath">Путь к файлу для вложения</param>
        /// <returns></returns>
        Task SendEmailAsync(string email, string subject, string htmlMessage, string filePath);
    }
}
