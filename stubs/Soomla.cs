// Stand-in for the Soomla Profile social SDK, not the SDK: no social network is reached; the call is logged.
namespace Soomla.Profile
{
	public static class SoomlaProfile
	{
		public static void Initialize() { UnityEngine.Debug.Log("SoomlaProfile.Initialize"); }
	}
}
