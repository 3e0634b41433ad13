/*
 * Wraps each call of a typed Refit API in the shared request helpers of the ApiManager base class,
 * serving login, sign-up, code, password, key and report operations through IControllerApiService.
 * Each method builds a request model where needed, then gets the API from the injected service at
 * user-initiated priority and passes it the cancellation token that the base helpers supply. The
 * report upload streams a zip file from disk as a multipart part.
 */
using ControllerSubModule.Models;
using ControllerSubModule.Resources;
using Fusillade;
using Microsoft.Extensions.Logging;
using Refit;
using System.Threading.Tasks;
using XamBasePacket.Bases;
using XamBasePacket.Interfaces.Api;
using XamBasePacket.Services.Api;

namespace ControllerSubModule.WebApi
{
    public class ControllerApiManager<T> : ApiManager, IControllerApiService
        where T : IControllerApi
    {
        /// <summary>
        /// Source of the Refit API instance; T is constrained to IControllerApi so every endpoint
        /// called below exists on it.
        /// </summary>
        protected readonly IExtendedApiService<T> ApiService;

        public ControllerApiManager(IExtendedApiService<T> apiService, ILogger logger) : base(logger)
        {
            ApiService = apiService;
        }

        public virtual async Task<IResponse<WebApiData<UserResponse>>> Login(string userName, string password)
        {
            var model = new UserLoginRequest
            {
                Email = userName,
                Password = password
            };
            // MakeGenericRequest hands its token to the outer lambda, which forwards it to
            // MakeRequest; the innermost token InnerCt is the one given to the HTTP call.
            return await MakeGenericRequest(ct => MakeRequest(InnerCt => ApiService.GetApi(Priority.UserInitiated).Login(model, InnerCt), ct));
        }

        public Task<IResponse<WebApiData<UserResponse>>> SignUp(RegisterModel model)
        {
            return MakeGenericRequest(ct => MakeRequest(InnerCt => ApiService.GetApi(Priority.UserInitiated).SignUp(model, InnerCt), ct));
        }

        public Task<IResponse<WebApiData<SendCodeModel>>> SendCode(string email)
        {
            // The email string is turned into an EmailRequest by an explicit conversion before
            // sending; ResetPassword does the same.
            return MakeGenericRequest(ct => MakeRequest(InnerCt => ApiService.GetApi(Priority.UserInitiated).SendCode((EmailRequest)email, InnerCt), ct));
        }

        public Task<IResponse<WebApiData<KeyModel>>> GetKey() => MakeGenericRequest(ct => MakeRequest(InnerCt => ApiService.GetApi(Priority.UserInitiated).GetKey(InnerCt), ct));

        public Task<IResponse<WebApiData>> ResetPassword(string email) => MakeGenericRequest(ct => MakeRequest(InnerCt => ApiService.GetApi(Priority.UserInitiated).ResetPassword((EmailRequest)email, InnerCt), ct));

        public Task<IResponse<WebApiData>> ChangePassword(ChangePasswordRequest model) => MakeGenericRequest(ct => MakeRequest(InnerCt => ApiService.GetApi(Priority.UserInitiated).ChangePassword(model, InnerCt), ct));

        public Task<IResponse<WebApiData<KeyModelContainer>>> GetSelteZo() => MakeGenericRequest(ct => MakeRequest(InnerCt => ApiService.GetApi(Priority.UserInitiated).GetSelteZo(InnerCt), ct));

        public Task<IResponse<WebApiData>> DeleteSelteZo(string key) =>
            MakeGenericRequest(ct => MakeRequest(InnerCt => ApiService.GetApi(Priority.UserInitiated).DeleteSelteZo(key, InnerCt), ct));

        public async Task<IResponse<WebApiData>> UpdateRemoteSelteZo(uint rawId, ControlPointDto[] selteZoData)
        {
            // Bundles the control point array with the raw identifier it belongs to into one
            // request body.
            var model = new ControlPointsResponse
            {
                ControlPoints = selteZoData,
                RawSelteZo = rawId
            };
            return await MakeGenericRequest(ct => MakeRequest(InnerCt => ApiService.GetApi(Priority.UserInitiated).UpdateRemoteSelteZo(model, InnerCt), ct));
        }

        public async Task<IResponse<WebApiData>> SendReport(ReportRequest request, string logsZipPath)
        {
            return await MakeGenericRequest(ct => MakeRequest(async InnerCt =>
            {
                // The file is opened inside the request delegate and disposed only after the
                // awaited upload finishes, so the stream stays readable for the whole send; a
                // missing path makes File.OpenRead throw here.
                using var fs = System.IO.File.OpenRead(logsZipPath);
                var zipFilePart = new StreamPart(fs, System.IO.Path.GetFileName(logsZipPath), "application/zip");
                return await ApiService.GetApi(Priority.UserInitiated).SendReport(request.Text, request.AppName, request.AppVersion, request.Name, request.Email, zipFilePart, InnerCt);
            }, ct));
        }
    }
}
