// Stand-in for the Umeng analytics SDK, which can't be had here: each call prints itself with its
// arguments instead of reporting to the analytics service.
using System;

namespace Umeng
{
    public class Analytics
    {
        public static void StartWithAppKeyAndChannelId(string appKey, string channelId)
        {
            Console.WriteLine("Umeng.Analytics.StartWithAppKeyAndChannelId " + appKey + " " + channelId);
        }

        public static void SetLogEnabled(bool value)
        {
            Console.WriteLine("Umeng.Analytics.SetLogEnabled " + value);
        }
    }
}
