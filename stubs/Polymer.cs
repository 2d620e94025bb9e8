// Stand-in for the Polymer rewarded-ad SDK, which can't be had here. There is no ad network, so no
// reward ad is ever ready; showRewardAd only prints its placement.
using System;

namespace Polymer
{
    public class PolyBaseApi
    {
        public static bool isRewardReady()
        {
            return false;
        }

        public static void showRewardAd(string placement)
        {
            Console.WriteLine("Polymer.PolyBaseApi.showRewardAd " + placement);
        }
    }
}
