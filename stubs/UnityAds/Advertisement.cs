// Stand-in for Unity Ads (UnityEngine.Advertisements): initialization only keeps the game id.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static string GameId { get; private set; }

        public static void Initialize(string gameId, bool testMode) { GameId = gameId; }
    }
}
