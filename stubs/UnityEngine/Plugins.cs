// Stand-ins for the AdMob ad plug-in and the Android billing plug-in (not rebuilt): they print what was asked of them; nothing is ever bought.
using System;

public enum AdMobBannerType { SmartBannerPortrait }

public static class AdMobBinding
{
	public static void init(string publisherId) => Console.WriteLine("AdMob init " + publisherId);

	public static void createBanner(AdMobBannerType type, float x, float y) => Console.WriteLine("AdMob banner " + type);

	public static void destroyBanner() => Console.WriteLine("AdMob banner removed");
}

public static class IABAndroid
{
	public static void init(string publicKey) => Console.WriteLine("IABAndroid init");
}
