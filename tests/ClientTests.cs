using Microsoft.Extensions.Options;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Xunit;

namespace Torvovex.AffordableLuxury.Content.Client.Tests
{
    /// <summary>
    /// Stands for a generated client.
    /// </summary>
    public class TestClient(IOptions<AffordableLuxuryContentApiClientConfig> config) : AffordableLuxuryContentApiClientBase(config)
    {
        public ValueTask<HttpRequestMessage> CreateAsync() => CreateHttpRequestMessageAsync(default);
    }

    public class ClientTests
    {
        [Theory]
        [InlineData("abc", "bearer abc")]
        [InlineData(" ", null)]
        public async Task RequestCarriesTokenWhenSet(string token, string expected)
        {
            TestClient client = new(Options.Create(new AffordableLuxuryContentApiClientConfig { Token = token }));
            HttpRequestMessage request = await client.CreateAsync();
            Assert.Equal(expected, request.Headers.Authorization?.ToString());
        }

        [Fact]
        public void OptionsRejectBlankAndRelativeBaseAddress()
        {
            Assert.Throws<ArgumentNullException>(() => new AffordableLuxuryContentApiClientOptions(" "));
            Assert.Throws<UriFormatException>(() => new AffordableLuxuryContentApiClientOptions("api/"));
        }
    }
}
