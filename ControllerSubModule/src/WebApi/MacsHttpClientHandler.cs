/*
 * Delegating handler that swaps in a fresh credential for the Authorization header of outgoing
 * requests, taken from a caller-supplied async function, before passing them down the handler
 * chain.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace ControllerSubModule.WebApi
{
    /// <summary>
    /// Replaces the token of an existing Authorization header on each request, keeping its scheme.
    /// </summary>
    public class MacsHttpClientHandler : DelegatingHandler
    {
        private readonly Func<Task<string>> _getToken;

        public MacsHttpClientHandler(Func<Task<string>> getToken, HttpMessageHandler innerHandler = null)
            : base(innerHandler ?? new HttpClientHandler())
        {
            _getToken = getToken ?? throw new ArgumentNullException(nameof(getToken));
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var existing = request.Headers.Authorization;
            if (existing != null)
            {
                // The token is fetched anew for each request, and only when a header is already
                // set; requests without one pass through untouched.
                var token = await _getToken().ConfigureAwait(false);
                request.Headers.Authorization = new AuthenticationHeaderValue(existing.Scheme, token);
            }

            return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
        }
    }
}
