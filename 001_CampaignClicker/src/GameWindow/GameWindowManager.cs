/*
 * Sits between the game loop and two owned helpers: a pre-update UI manager and a world manager
 * built from the player. Each frame, pre-update hands the UI the world and the delta time by
 * reference, update advances the world, and drawing runs the UI pre-draw step before the world.
 */
namespace CampaignClicker.GameWindow
{
	class GameWindowManager
	{
		GameWindow.World.WorldManager worldmanager;

		public GameWindow.UI.PreUpdateGameUIManager firstupdateUImanager;

		//Initializer
		public GameWindowManager(Player player)
		{
			firstupdateUImanager = new GameWindow.UI.PreUpdateGameUIManager();
			
			worldmanager = new World.WorldManager(player);
			worldmanager.ForceVallidateWorld(player);
		}

		public void PreUpdateUpdateGameWindowManager(ref float DeltaTime,Player player)
		{
			firstupdateUImanager.UpdatePreUpdateGameUIManager(player,ref DeltaTime,worldmanager);
			
		}
		public void UpdateGameWindowManager(float DeltaTime,Player player)
		{
			{
				worldmanager.UpdateWorldManager(DeltaTime,player);

				
			}

		}

		public void DrawTitleScreen()
		{
			worldmanager.DrawLogoScreen();
		}

		public void DrawGameWindowManager()
		{
			firstupdateUImanager.PreDrawUpdateGameUIManager();
			//UI update for if UI needs moving elements around before world is drawn

			worldmanager.DrawWorldManager();
			
		}

		public void PostDrawwGameWindowManager()
		{
			firstupdateUImanager.PostDrawPreUpdateGameUIManager();

		}
	}
}
