/*
 * Holds the bearer token that the client base attaches to the requests it creates.
 */
namespace Torvovex.AffordableLuxury.Content.Client
{
    public class AffordableLuxuryContentApiClientConfig
    {
        public string Token { get; init; }
    }
}
