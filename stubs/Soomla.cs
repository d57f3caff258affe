// Stand-in for the Soomla Profile social SDK: the call is only logged.
namespace Soomla.Profile
{
	public static class SoomlaProfile
	{
		public static void Initialize() => UnityEngine.Debug.Log("SoomlaProfile.Initialize");
	}
}
