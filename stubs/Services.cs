// Stand-ins for the outside services the game's scripts import: Unity's scene manager and analytics,
// the ad service, Unity's VR namespace and the GameAnalytics SDK. Analytics prints its events; the ad
// service plays no video and reports every one as finished; the rest is imported and not called.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.LoadLater(sceneName);
    }
}

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData) =>
            Console.WriteLine($"Analytics {customEventName}: " + string.Join(", ", eventData.Select(p => $"{p.Key}={p.Value}")));
    }
}

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static void Show(string placementId, ShowOptions showOptions) => showOptions.resultCallback(ShowResult.Finished);
    }
}

namespace UnityEngine.VR
{
    public static class VRSettings
    {
    }
}

namespace GameAnalyticsSDK
{
    public static class GameAnalytics
    {
    }
}

namespace GameAnalyticsSDK.Events
{
    public static class GA_Events
    {
    }
}
