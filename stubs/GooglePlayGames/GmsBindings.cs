// Stand-in for Google Play Games' Java bindings (Com.Google.Android.Gms): empty types that the
// interfaces in src/Com/Google/Android/Gms name; nothing here calls Google Play.
namespace Com.Google.Android.Gms.Common.Api
{
    public class Status { }
    public class GoogleApiClient { }
    public class PendingResult<R> { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public class Stats_LoadPlayerStatsResultObject { }
}
