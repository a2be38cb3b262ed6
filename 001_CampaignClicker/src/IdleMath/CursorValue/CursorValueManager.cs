/*
 * Declares an empty class with only a parameterless constructor and no state.
 */
using GalvoVio;

namespace CampaignClicker.IdleMath.CursorValue
{
	class CursorValueManager
	{
		public CursorValueManager ()
		{
		}
	}
}
