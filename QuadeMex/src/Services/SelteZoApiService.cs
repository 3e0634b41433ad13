/*
 * Binds ExtendedApiService to ISeltezoApi, passing the injected client provider to the base.
 */
using ControllerSubModule.WebApi;
using XamBasePacket.Interfaces.Api;
using XamBasePacket.Services.Api;

namespace QuadeMex.Services
{
    public class SelteZoApiService : ExtendedApiService<ISeltezoApi>
    {
        public SelteZoApiService(IHttpClientProvider clientProvider) : base(clientProvider)
        {
        }
    }
}
