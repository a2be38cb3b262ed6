using Microsoft.Xna;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using UserInterface_ButtonWithDynamicTextSize;


namespace GalvoVio
{
	/// <summary>
	/// Derive this to make queues of UI commands
	/// </summary>
	public class ButtonResultBaseClass
	{
	}

}
