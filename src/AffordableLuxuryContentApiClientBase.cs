/*
 * Creates outgoing HTTP requests for derived API clients, adding a bearer Authorization header
 * from the configuration token, which is read once at construction.
 */
using Microsoft.Extensions.Options;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Threading;

namespace Torvovex.AffordableLuxury.Content.Client
{
    public abstract class AffordableLuxuryContentApiClientBase
    {
        public AffordableLuxuryContentApiClientConfig Config { get; }
        public AffordableLuxuryContentApiClientBase(IOptions<AffordableLuxuryContentApiClientConfig> config)
        {
            Config = config.Value;
        }
        protected ValueTask<HttpRequestMessage> CreateHttpRequestMessageAsync(CancellationToken _)
        {
            HttpRequestMessage request = new();
            // A null, empty or whitespace token leaves the request with no Authorization header.
            if (!string.IsNullOrWhiteSpace( Config.Token))
            {
                request.Headers.Authorization = CreateAuthorizationHeader(Config.Token);
            }
            // The request is built synchronously, and the cancellation token is ignored.
            return new ValueTask<HttpRequestMessage>(request);
        }
        private static AuthenticationHeaderValue CreateAuthorizationHeader(string token) => new("bearer", token);
    }
}
