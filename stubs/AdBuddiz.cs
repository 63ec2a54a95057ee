// Stand-in for the AdBuddiz ads: none is ever shown.
public static class AdBuddizBinding {
	public static void SetAndroidPublisherKey(string key) { }
	public static void CacheAds() { }
}
