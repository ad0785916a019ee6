// Stand-in for the Chartboost SDK settings (ChartboostSDK.CBSettings): only keeps the app's id and
// signature. The SDK's enums live in src/ChartboostSDK/Enums.cs.
namespace ChartboostSDK
{
    public static class CBSettings
    {
        public static string AppId { get; private set; }
        public static string AppSignature { get; private set; }

        public static void setAppId(string appId, string appSignature)
        {
            AppId = appId;
            AppSignature = appSignature;
        }
    }
}
