// Stand-in for the Google Play services Java binding types that src/Com names (types only).
namespace Com.Google.Android.Gms.Common.Api
{
    public class Status
    {
        public int getStatusCode() { return 17; } // ApiNotConnected: nothing here is connected
        public bool isSuccess() { return false; }
    }

    public class GoogleApiClient
    {
        public bool isConnected() { return false; }
    }

    public class PendingResult<R>
    {
    }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public interface PlayerStats
    {
    }

    public class Stats_LoadPlayerStatsResultObject
    {
    }
}
