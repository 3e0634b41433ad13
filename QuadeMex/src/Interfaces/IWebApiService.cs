/*
 * Web API client contract. Login, GetControlPoints and SelteZoSignIn take a base URL, and the
 * control point calls also take an access token. SelteZoSignIn signs in with a numeric key and a
 * password. CheckAirKey and ActivateAirKey take no URL but accept a cancellation token, and each
 * call returns an IResponse wrapper.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using ControllerSubModule.Models;
using ControllerSubModule.Models.Seltezo;
using XamBasePacket.Bases;
using XamBasePacket.Models;

namespace QuadeMex.Interfaces
{
    public interface IWebApiService
    {
        Task<IResponse<WebApiData<UserResponse>>> Login(string userName, string password, string url);
        Task<IResponse<ControlPointsResponse>> GetControlPoints(string url, string accessToken, string keyIdentifier);
        /// <summary>
        /// The statuses are requested for a batch of uint device ids in a single call.
        /// </summary>
        Task<IResponse<ControlPointsStatusResponse>> GetControlPointsStatuses(string url, string accessToken, IEnumerable<uint> devicesIds);
        Task<IResponse<WebApiData<SelteZoSignInDto>>> SelteZoSignIn(uint key, string password, string url);
        Task<IResponse<CheckAirKeyResponse>> CheckAirKey(uint key, CancellationToken cancellationToken);
        Task<IResponse<WebApiData>> ActivateAirKey(uint key, CancellationToken cancellationToken);
    }
}
