/*
 * Tests the client registration through a test client that exposes its injected HttpClient and the
 * base class's request creation. Each resolve builds a separate container holding the token config
 * and the registration. The tests check the request's Authorization header for a set or whitespace
 * token, that a factory's HttpClient is used and given the base address, and that the options
 * reject a blank or relative address.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Xunit;

namespace Torvovex.AffordableLuxury.Content.Client.Tests
{
    // Stands for a generated client.
    public class TestClient(HttpClient httpClient, IOptions<AffordableLuxuryContentApiClientConfig> config) : AffordableLuxuryContentApiClientBase(config)
    {
        public HttpClient HttpClient { get; } = httpClient;
        public ValueTask<HttpRequestMessage> CreateAsync() => CreateHttpRequestMessageAsync(default);
    }

    public class ClientTests
    {
        static readonly Uri BaseAddress = new("https://content.example.test/api/");

        /// <summary>
        /// With no factory given, the registration creates the HttpClient itself.
        /// </summary>
        static TestClient Resolve(string token, Func<IServiceProvider, HttpClient> factory = null) => new ServiceCollection()
            .AddSingleton(Options.Create(new AffordableLuxuryContentApiClientConfig { Token = token }))
            .AddAffordableLuxuryContentApiClient<TestClient>(new(BaseAddress.ToString()) { HttpClientFactory = factory })
            .BuildServiceProvider().GetRequiredService<TestClient>();

        [Theory]
        [InlineData("abc", "bearer abc")]
        [InlineData(" ", null)]
        public async Task RequestCarriesTokenWhenSet(string token, string expected)
        {
            // For a whitespace-only token no Authorization header is set, so the null-conditional
            // yields null.
            Assert.Equal(expected, (await Resolve(token).CreateAsync()).Headers.Authorization?.ToString());
        }

        [Fact]
        public void ClientGetsFactoryHttpClientAtBaseAddress()
        {
            HttpClient own = new();
            // The factory's own instance must reach the client unchanged, not a copy or a new
            // HttpClient.
            Assert.Same(own, Resolve(null, _ => own).HttpClient);
            Assert.Equal(BaseAddress, own.BaseAddress);
            // The HttpClient that the registration creates itself also gets the base address.
            Assert.Equal(BaseAddress, Resolve(null).HttpClient.BaseAddress);
        }

        [Fact]
        public void OptionsRejectBlankAndRelativeBaseAddress()
        {
            Assert.Throws<ArgumentNullException>(() => new AffordableLuxuryContentApiClientOptions(" "));
            // "api/" is relative, so it fails URI parsing instead of the blank check.
            Assert.Throws<UriFormatException>(() => new AffordableLuxuryContentApiClientOptions("api/"));
        }
    }
}
