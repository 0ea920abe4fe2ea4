// Stand-in for Unity Ads (a service, not rebuilt): shows nothing and writes one line to the log.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static void Show(string placementId) { Debug.Log("Unity Ads " + placementId); }
	}
}
