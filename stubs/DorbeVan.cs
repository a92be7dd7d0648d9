// Stand-in for the game's ad service (DorbeVan, beside elnerex in ralsanix): it shows no ads; it
// prints and keeps what it was asked to show.
using System;

namespace ralsanix
{
    public static class DorbeVan
    {
        public enum TeldetixAdPostion { TopCenter, BottomCenter, BottomRight, Bottom_Centre }

        /// <summary>Stand-in's own: the banner on show, null when hidden.</summary>
        public static TeldetixAdPostion? banner;
        /// <summary>Stand-in's own: how many full-screen ads were asked for.</summary>
        public static int adsShown;

        public static void ShowAddBanner(TeldetixAdPostion position)
        {
            banner = position;
            Console.WriteLine("[ad] banner " + position);
        }

        public static void HideAddBanner()
        {
            banner = null;
            Console.WriteLine("[ad] banner hidden");
        }

        public static void ShowUnityAd()
        {
            adsShown++;
            Console.WriteLine("[ad] full-screen ad");
        }
    }
}
