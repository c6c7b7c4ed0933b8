/*
 * Holds the API base address, which is checked and parsed when the object is constructed, and a
 * delegate that builds an HttpClient from the service provider and is null by default.
 */
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Net.Http;

namespace Torvovex.AffordableLuxury.Content.Client
{
    public class AffordableLuxuryContentApiClientOptions
    {
        public readonly Uri BaseAddress;
        public Func<IServiceProvider, HttpClient> HttpClientFactory { get; set; } = null;
        public AffordableLuxuryContentApiClientOptions(string baseAddress)
        {
            // Whitespace-only addresses are rejected here as well, and text that is not a valid
            // absolute URI throws from the Uri constructor.
            if (string.IsNullOrWhiteSpace(baseAddress))
            {
                throw new ArgumentNullException(nameof(baseAddress));
            }
            BaseAddress = new Uri( baseAddress );
        }
    }
}
