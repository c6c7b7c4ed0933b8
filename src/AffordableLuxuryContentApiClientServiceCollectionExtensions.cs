/*
 * Registers a client type as transient, so each resolution builds a new instance around an
 * HttpClient. That HttpClient comes from the options' factory, or is newly created when there is
 * no factory, and its base address is then set from the options.
 */
using Microsoft.Extensions.DependencyInjection;
using System.Net.Http;

namespace Torvovex.AffordableLuxury.Content.Client
{
    /// <summary>
    /// Registers generated clients with an HttpClient at the options' base address.
    /// </summary>
    public static class AffordableLuxuryContentApiClientServiceCollectionExtensions
    {
        public static IServiceCollection AddAffordableLuxuryContentApiClient<TClient>(this IServiceCollection services, AffordableLuxuryContentApiClientOptions options) where TClient : AffordableLuxuryContentApiClientBase
            => services.AddTransient(provider =>
            {
                HttpClient httpClient = options.HttpClientFactory != null ? options.HttpClientFactory(provider) : new();
                // The options' base address is assigned even to a factory-supplied HttpClient,
                // replacing any address the factory set.
                httpClient.BaseAddress = options.BaseAddress;
                // The HttpClient is passed explicitly, and the container supplies the client's
                // other constructor parameters, such as the config options.
                return ActivatorUtilities.CreateInstance<TClient>(provider, httpClient);
            });
    }
}
