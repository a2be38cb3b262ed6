/*
 * Empty internal class with only a parameterless constructor and no state.
 */
namespace CampaignClicker.GameWindow.Characters.HeroData
{
	internal class HeroData
	{
		public HeroData ()
		{
		}
	}
}
