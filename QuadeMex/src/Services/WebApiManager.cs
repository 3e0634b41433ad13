/*
 * Calls the remote web API: each method builds a request model, gets an ISeltezoApi client from
 * the inherited ApiService with a base address for that call, and runs the call through the base
 * class's MakeGenericRequest and MakeRequest. Caller-given server addresses are stripped of
 * trailing slashes first. The two air-key calls instead use a fixed address, UserInitiated
 * priority and the caller's cancellation token. Access tokens are sent as "Bearer " followed by
 * the token.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ControllerSubModule.Models;
using ControllerSubModule.Models.Seltezo;
using ControllerSubModule.WebApi;
using Fusillade;
using Microsoft.Extensions.Logging;
using QuadeMex.Interfaces;
using XamBasePacket.Bases;
using XamBasePacket.Interfaces.Api;
using XamBasePacket.Models;

namespace QuadeMex.Services
{
    public class WebApiManager : ControllerApiManager<ISeltezoApi>, IWebApiService
    {
        public WebApiManager(IExtendedApiService<ISeltezoApi> apiService, ILogger logger) : base(apiService, logger)
        {
        }

        public async Task<IResponse<WebApiData<UserResponse>>> Login(string userName, string password, string url)
        {
            // The userName argument is sent as the Email field.
            UserLoginRequest model = new UserLoginRequest
            {
                Email = userName,
                Password = password
            };
            
            // The token ct goes to MakeRequest, and the innerCt it passes to the delegate reaches
            // the API call; every method below nests them the same way.
            return await MakeGenericRequest(ct => MakeRequest(
                 innerCt => ApiService.GetApi(new HttpClientOptions { BaseAddress = new System.Uri(PrepareUrl(url)) })
                    .Login(model, 
                        innerCt), ct)
            );
        }

        /// <summary>
        /// The key identifier and the Bearer value are the only request data.
        /// </summary>
        public async Task<IResponse<ControlPointsResponse>> GetControlPoints(string url, string accessToken, string keyIdentifier) =>
            await MakeGenericRequest(ct => MakeRequest(
                innerCt => ApiService.GetApi(new HttpClientOptions { BaseAddress = new System.Uri(PrepareUrl(url)) })
                    .GetSchedules(keyIdentifier, $"Bearer {accessToken}", 
                        innerCt), ct)
            );

        public async Task<IResponse<ControlPointsStatusResponse>> GetControlPointsStatuses(string url, string accessToken, System.Collections.Generic.IEnumerable<uint> devicesIds) =>
            await MakeGenericRequest(ct => MakeRequest(
                innerCt =>
                {
                    var api = ApiService.GetApi(new HttpClientOptions { BaseAddress = new System.Uri(PrepareUrl(url)) });
                    // Ids become decimal strings, so 42 is sent as "42"; the sequence is
                    // enumerated only when this delegate runs.
                    return api.DevicesStatus(new StatusRequest {DevicesSerials = devicesIds.Select(x => x.ToString()).ToArray()}, 
                        $"Bearer {accessToken}", innerCt);
                }, ct)
            );

        /// <summary>
        /// Sends no access token; the request holds only the key number and password.
        /// </summary>
        public async Task<IResponse<WebApiData<SelteZoSignInDto>>> SelteZoSignIn(uint key, string password, string url) =>
            await MakeGenericRequest(ct => MakeRequest(innerCt =>
                {
                    var api = ApiService.GetApi(new HttpClientOptions { BaseAddress = new System.Uri(PrepareUrl(url)) });
                    return api.SelteZoSignIn(new SeltezoSignInRequest {Key = key, Password = password}, innerCt);
                }, ct)
            );

        public async Task<IResponse<CheckAirKeyResponse>> CheckAirKey(uint key, CancellationToken cancellationToken) =>
            await MakeGenericRequest(ct => MakeRequest(innerCt =>
                {
                    // The caller gives no URL here; the address is fixed and Fusillade's
                    // UserInitiated priority is set.
                    var api = ApiService.GetApi(new HttpClientOptions
                    {
                        BaseAddress = new System.Uri("https://airkeys.example"),
                        Priority = Priority.UserInitiated
                    });
                    return api.CheckAirKey(new AirKeyRequest {Serial = key}, innerCt);
                }, ct),
                cancellationToken);

        public async Task<IResponse<WebApiData>> ActivateAirKey(uint key, CancellationToken cancellationToken) =>
            await MakeGenericRequest(ct => MakeRequest(innerCt =>
                {
                    var api = ApiService.GetApi(new HttpClientOptions
                    {
                        BaseAddress = new System.Uri("https://airkeys.example"),
                        Priority = Priority.UserInitiated
                    });
                    return api.ActivateAirKey(new AirKeyRequest {Serial = key}, innerCt);
                }, ct),
                cancellationToken);
 
        /// <summary>
        /// Removes every trailing slash, so a value ending in "//" loses both. A null url throws
        /// here, and a result that is not an absolute URI makes the Uri constructor throw.
        /// </summary>
        private string PrepareUrl(string url)
        {
            return url.TrimEnd('/');
        }
    }
}
