// Stand-in for Unity Ads: no ad is fetched; Show prints what it would show.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static void Show()
		{
			Debug.Log("ad: Unity ad");
		}
	}
}
