// Stand-in for the GameAnalytics SDK (GameAnalyticsSDK.GameAnalytics): no server; each event is
// logged in one line with the fields it would send. Compiled with the game, beside its enums.
using UnityEngine;

namespace GameAnalyticsSDK
{
    public static class GameAnalytics
    {
        public static void NewDesignEvent(string eventName) { Send("design", eventName); }
        public static void NewDesignEvent(string eventName, float eventValue) { Send("design", eventName, eventValue); }

        public static void NewBusinessEvent(string currency, int amount, string itemType, string itemId, string cartType)
        {
            Send("business", currency, amount, itemType, itemId, cartType);
        }

        public static void NewProgressionEvent(GAProgressionStatus progressionStatus, string progression01, string progression02)
        {
            Send("progression", progressionStatus, progression01, progression02);
        }

        public static void NewProgressionEvent(GAProgressionStatus progressionStatus, string progression01, string progression02, int score)
        {
            Send("progression", progressionStatus, progression01, progression02, score);
        }

        public static void NewProgressionEvent(GAProgressionStatus progressionStatus, string progression01, string progression02, string progression03, int score)
        {
            Send("progression", progressionStatus, progression01, progression02, progression03, score);
        }

        /// <summary>
        /// Every event is logged as given; the real SDK validates event names and fields and drops
        /// invalid events with a warning.
        /// </summary>
        static void Send(string type, params object[] fields) { Debug.Log("GameAnalytics " + type + " event: " + string.Join(", ", fields)); }
    }
}
