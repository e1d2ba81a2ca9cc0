using System.Collections.Generic;

namespace SelteMex
{
    /// <summary>
    /// The ad configuration AdsMainManagerController reads: whether interstitials and banners go
    /// round-robin, the network order per placement, and the built-in GIF and full-screen ads.
    /// Empty until whoever holds the configuration fills it.
    /// </summary>
    public static class MelrovikAds
    {
        public static bool Ad_RoundRobin;
        public static bool BannerAd_RoundRobin;
        public static bool AdmobFill;
        public static NativeInsterAdOrder ni = new NativeInsterAdOrder();
        public static List<string> arlistgif = new List<string>();
        public static List<string> arlistfullinster = new List<string>();
    }
}
