// Stand-in for the Unity Ads service (UnityEngine.Advertisements): not the service. An ad is
// always ready, and showing one only says so.
namespace UnityEngine.Advertisements {
	public static class Advertisement {
		public static bool IsReady () {
			return true;
		}

		public static void Show () {
			System.Console.WriteLine ("Ad shown");
		}
	}
}
