// Replacement for the XamBasePacket library's web-API helpers, written for this build: response
// wrappers, a request-running ApiManager base, an HttpClient provider and a Refit client service.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Fusillade;
using Microsoft.Extensions.Logging;
using Refit;
using XamBasePacket.Interfaces.Api;
using XamBasePacket.Models;

namespace XamBasePacket.Models
{
    public class HttpClientOptions
    {
        public Uri BaseAddress { get; set; }
        public Priority Priority { get; set; } = Priority.UserInitiated;
        public TimeSpan? Timeout { get; set; }
    }
}

namespace XamBasePacket.Bases
{
    public interface IResponse
    {
        bool IsSuccess { get; }
        HttpStatusCode? StatusCode { get; }
        string ErrorMessage { get; }
        Exception Error { get; }
    }

    public interface IResponse<out T> : IResponse
    {
        T Content { get; }
    }

    public class Response : IResponse
    {
        public Response(bool isSuccess) { IsSuccess = isSuccess; }

        public bool IsSuccess { get; }
        public HttpStatusCode? StatusCode { get; set; }
        public string ErrorMessage { get; set; }
        public Exception Error { get; set; }
    }

    public class Response<T> : IResponse<T>
    {
        public Response(T content, HttpStatusCode? statusCode = HttpStatusCode.OK)
        {
            Content = content; StatusCode = statusCode; IsSuccess = true;
        }

        public Response(Exception error, HttpStatusCode? statusCode = null, string errorMessage = null)
        {
            Error = error; StatusCode = statusCode; ErrorMessage = errorMessage ?? error?.Message;
        }

        public bool IsSuccess { get; }
        public HttpStatusCode? StatusCode { get; }
        public string ErrorMessage { get; }
        public Exception Error { get; }
        public T Content { get; }
    }

    public abstract class ApiManager : IDisposable
    {
        protected readonly ILogger Logger;
        readonly CancellationTokenSource _lifetime = new CancellationTokenSource();

        protected ApiManager(ILogger logger) { Logger = logger; }

        // Runs a request tied to the manager's lifetime and the caller's token; failures become failed responses.
        protected async Task<IResponse<T>> MakeGenericRequest<T>(Func<CancellationToken, Task<IResponse<T>>> request, CancellationToken cancellationToken = default)
        {
            using var linked = CancellationTokenSource.CreateLinkedTokenSource(_lifetime.Token, cancellationToken);
            try
            {
                var response = await request(linked.Token).ConfigureAwait(false);
                if (response != null && !response.IsSuccess)
                    Logger?.LogWarning(response.Error, "Request failed [{Status}] {Message}", response.StatusCode, response.ErrorMessage);
                return response;
            }
            catch (Exception ex)
            {
                Logger?.LogError(ex, "Request failed");
                return new Response<T>(ex);
            }
        }

        // Awaits one API call and wraps its result or exception (with the HTTP status when known).
        protected async Task<IResponse<T>> MakeRequest<T>(Func<CancellationToken, Task<T>> call, CancellationToken cancellationToken = default)
        {
            try
            {
                cancellationToken.ThrowIfCancellationRequested();
                return new Response<T>(await call(cancellationToken).ConfigureAwait(false));
            }
            catch (ApiException ex)
            {
                return new Response<T>(ex, ex.StatusCode, ex.Content ?? ex.Message);
            }
            catch (HttpRequestException ex)
            {
                return new Response<T>(ex, ex.StatusCode);
            }
            catch (OperationCanceledException ex)
            {
                return new Response<T>(ex, null, "Request was cancelled");
            }
            catch (Exception ex)
            {
                return new Response<T>(ex);
            }
        }

        public virtual void Dispose()
        {
            if (!_lifetime.IsCancellationRequested) _lifetime.Cancel();
            _lifetime.Dispose();
        }
    }
}

namespace XamBasePacket.Interfaces.Api
{
    public interface IHttpClientProvider
    {
        HttpClient GetHttpClient(HttpClientOptions options);
    }

    public interface IExtendedApiService<out T>
    {
        T GetApi(Priority priority);
        T GetApi(HttpClientOptions options);
    }
}

namespace XamBasePacket.Services.Api
{
    // Hands out one HttpClient per base address and priority, each over a rate-limited handler.
    public class HttpClientProvider : IHttpClientProvider, IDisposable
    {
        public static Uri DefaultBaseAddress { get; set; } =
            new Uri(Environment.GetEnvironmentVariable("QUADEMEX_API_BASE") ?? "http://localhost/");

        // Stands in for name resolution: a host the app names (e.g. its air-key service) is sent to this machine.
        // Set by the host program, or QUADEMEX_HOSTS="airkeys.example=http://127.0.0.1:5080;...".
        public static ConcurrentDictionary<string, Uri> HostRedirects { get; } = new ConcurrentDictionary<string, Uri>(
            (Environment.GetEnvironmentVariable("QUADEMEX_HOSTS") ?? "").Split(';', StringSplitOptions.RemoveEmptyEntries)
                .Select(e => e.Split('=', 2)).Where(p => p.Length == 2)
                .Select(p => new KeyValuePair<string, Uri>(p[0].Trim(), new Uri(p[1].Trim()))), StringComparer.OrdinalIgnoreCase);

        readonly ConcurrentDictionary<string, HttpClient> _clients = new ConcurrentDictionary<string, HttpClient>();
        readonly Func<HttpMessageHandler> _innerHandler;

        public HttpClientProvider() : this(null) { }

        public HttpClientProvider(Func<HttpMessageHandler> innerHandler) { _innerHandler = innerHandler ?? (() => new HttpClientHandler()); }

        public HttpClient GetHttpClient(HttpClientOptions options)
        {
            options ??= new HttpClientOptions();
            var baseAddress = options.BaseAddress ?? DefaultBaseAddress;
            if (HostRedirects.TryGetValue(baseAddress.Host, out var redirect)) baseAddress = redirect;
            return _clients.GetOrAdd($"{options.Priority}|{baseAddress}|{options.Timeout}", _ =>
            {
                var client = new HttpClient(new RateLimitedHttpMessageHandler(_innerHandler(), options.Priority)) { BaseAddress = baseAddress };
                if (options.Timeout.HasValue) client.Timeout = options.Timeout.Value;
                return client;
            });
        }

        public void Dispose()
        {
            foreach (var c in _clients.Values) c.Dispose();
            _clients.Clear();
        }
    }

    // Builds (and caches) a Refit client of T over the provider's HttpClient for each priority / options.
    public class ExtendedApiService<T> : IExtendedApiService<T>
    {
        readonly IHttpClientProvider _clientProvider;
        readonly ConcurrentDictionary<HttpClient, T> _apis = new ConcurrentDictionary<HttpClient, T>();

        public ExtendedApiService(IHttpClientProvider clientProvider) { _clientProvider = clientProvider; }

        public T GetApi(Priority priority) => GetApi(new HttpClientOptions { Priority = priority });

        public T GetApi(HttpClientOptions options) =>
            _apis.GetOrAdd(_clientProvider.GetHttpClient(options), c => RestService.For<T>(c));
    }
}
