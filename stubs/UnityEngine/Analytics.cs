// Stand-in for Unity Analytics: each custom event becomes an [analytics] output line.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine.Analytics
{
    public enum AnalyticsResult { Ok }

    public static class Analytics
    {
        /// <summary>
        /// These calls always return Ok and send nothing; Unity's can report failures such as
        /// NotInitialized or TooManyItems.
        /// </summary>
        public static AnalyticsResult CustomEvent(string customEventName)
        {
            Host.Print("analytics", customEventName);
            return AnalyticsResult.Ok;
        }

        public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            string data = string.Join(" ", eventData.Select(p =>
                p.Key + "=" + System.Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
            Host.Print("analytics", customEventName + " " + data);
            return AnalyticsResult.Ok;
        }
    }
}
