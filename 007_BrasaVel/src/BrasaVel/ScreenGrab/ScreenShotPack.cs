/*
 * Keeps captured textures in memory, addressed by reference name. Adding a name that already
 * exists replaces the stored shot instead of duplicating it.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BrasaVel.ScreenGrab
{
	internal class ScreenShotPack
	{
		List<ScreenShot> screenshots;

		public ScreenShotPack()
		{
			screenshots = new List<ScreenShot> ();
		}

		public bool HasThisShot(string ReferenceName)
		{
			// Searches newest first; because AddNewScreenShot replaces duplicates in place, at
			// most one entry normally matches.
			for (int i = screenshots.Count-1; i > -1; i--) 
			{
				if(screenshots[i].ReferenceName == ReferenceName)
				{
					return true;
				}
			}
			return false;
		}

		public Texture2D GetSCreenShot(out bool FoundThisShot, string ReferenceName, bool DeleteAfterRetrieval=false)
		{
			// Starts true and is reset to false only when no entry matches, in which case null is
			// returned.
			FoundThisShot = true;

			for (int i = screenshots.Count-1; i > -1; i--) 
			{
				if(screenshots[i].ReferenceName == ReferenceName)
				{
					if (DeleteAfterRetrieval) 
					{
						// The texture is removed from the pack but not disposed here; the caller
						// owns it afterwards.
						Texture2D foundtexture = screenshots [i].texture;
						screenshots.RemoveAt (i);
						return foundtexture;
					} else {
						return screenshots [i].texture;
					}
				}
			}
			FoundThisShot = false;
			return null;
		}

		public void AddNewScreenShot(Texture2D Image,string NextShotName, bool NextScreenShotWillSave)
		{
			ScreenShot newshot = new ScreenShot (Image,NextShotName, NextScreenShotWillSave);

			bool OverwriteReferenceNameFound = false;
			// Every entry with this name is replaced. The old ScreenShot's texture is dropped from
			// the pack without being disposed here.
			for (int i = 0; i < screenshots.Count; i++) {
				if (screenshots [i].ReferenceName == NextShotName) {
					screenshots [i] = newshot;
					OverwriteReferenceNameFound = true;
				}
			}
			if (!OverwriteReferenceNameFound) {
				screenshots.Add (newshot);
			}
		}
	}
}
