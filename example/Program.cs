/*
 * Builds a dependency injection container, resolves an example client from it and prints the
 * request that client prepares for the path "items". The optional access token comes from the
 * second command-line argument and the API base address from the first.
 */
#:project ../src/Torvovex.AffordableLuxury.Content.Client.csproj
#:package Microsoft.Extensions.DependencyInjection@10.0.0
#:property Nullable=disable
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Torvovex.AffordableLuxury.Content.Client;

// The first argument becomes the client's base address; the tests show that a blank or relative
// value makes the options constructor throw.
HttpRequestMessage request = await new ServiceCollection()
    .AddSingleton(Options.Create(new AffordableLuxuryContentApiClientConfig { Token = args.ElementAtOrDefault(1) }))
    .AddAffordableLuxuryContentApiClient<ExampleClient>(new(args.FirstOrDefault()))
    .BuildServiceProvider().GetRequiredService<ExampleClient>().CreateRequestAsync("items");
Console.WriteLine($"{request.Method} {request.RequestUri} {request.Headers.Authorization}");

// Stands for a client generated against the API.
class ExampleClient(HttpClient httpClient, IOptions<AffordableLuxuryContentApiClientConfig> config) : AffordableLuxuryContentApiClientBase(config)
{
    public async Task<HttpRequestMessage> CreateRequestAsync(string path)
    {
        HttpRequestMessage request = await CreateHttpRequestMessageAsync(default);
        request.RequestUri = new(httpClient.BaseAddress, path);
        return request;
    }
}
