// Stand-in for the Dravevia ad network (with Hosts/AdNetwork.cs): the network running out of rewarded videos
// (no fill), as a test asks; the next initRewardedVideo fills it again.
namespace Stubs.Hosts
{
	public partial class DraveviaJava
	{
		public static void RunOutOfAdverts()
		{
			Instance.available = false;
			Instance.Tell("onVideoAvailabilityChanged", "(Z)V", false);
		}
	}
}
