/*
 * Holds the king, citizen, cutscene and cameo managers, all built from the same Player, and passes
 * each update and draw call on to them. Updates are skipped while candidate selection is active,
 * so none of these characters move behind that screen. Drawing is split into three passes that the
 * caller runs in turn: the king layer, then cutscene, citizen and cameo characters, then a post
 * pass for the king, cutscene and cameo elements drawn in front of the podium.
 */
using PixelCharacter.CharacterPieces;
using Microsoft.Xna.Framework;
using GalvoVio.Objects;
using GalvoVio;
using GalvoVio.Text;
using GalvoVio.Rendering;
using PixelCharacter;
using GalvoVio.Game;
using CampaignClicker.GameWindow.Characters.King;
using CampaignClicker.GameWindow.UI;
using CampaignClicker.GameWindow.Characters.Citizens;
using CampaignClicker.GameWindow.Characters.CutSceneCharacters;
using CampaignClicker.GameWindow.Characters.SpecialCharacters;
using PixelCharacter.Animations;
using CampaignClicker.GameWindow.Characters.Cameos;

namespace CampaignClicker.GameWindow.Characters
{
	internal class CharacterManager
	{
		KingManager kingmanager;
		CitizenManager citizenmanager;
		CutSceneManager cutscenemanager;
		CameoManager cameomanager;

		public CharacterManager(Player player)
		{
			kingmanager = new KingManager (player);
			citizenmanager = new CitizenManager ();
			cutscenemanager = new CutSceneManager (player);
			cameomanager = new CameoManager (player);
		}

		public void RunOffScreen()
		{
			citizenmanager.RunOffScreen ();
		}

		public void UpdateCharacterManager(float DeltaTime,Player player)
		{
			// Updates run in a fixed order each frame: cutscene, king, citizen, then cameo.
			if (Gameflags.CandidateSelectActive == false)
			{
				cutscenemanager.UpdateCutSceneManager (DeltaTime, player);
				kingmanager.UpdateKingManager (DeltaTime, player);
				citizenmanager.UpdateCitizenManager (DeltaTime, player);
				cameomanager.UpdateCameaManager (player,DeltaTime);
			}
		}

		public void DrawCharacterManagerKingLayer (Vector2 WorldOffset)
		{
			kingmanager.DrawKingManager ();
		}

		public void DrawCitizens()
		{
			cutscenemanager.DrawCutSceneManager ();
			citizenmanager.DrawCitizenManager ();
			cameomanager.DrawCameaManager ();
		}

		//Draw the people who appear in  front of the podium
		public void PostDrawCharacterManaer()
		{
			kingmanager.PostDrawKinganager ();
			cutscenemanager.PostDrawCutSceneManager ();
			cameomanager.PostDrawCameaManager ();
		}
	}
}
