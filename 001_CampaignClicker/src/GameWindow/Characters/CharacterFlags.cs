/*
 * Empty internal class with only a parameterless constructor and no state.
 */
namespace CampaignClicker.GameWindow.Characters
{
	internal class CharacterFlags
	{
		public CharacterFlags ()
		{
		}
	}
}
