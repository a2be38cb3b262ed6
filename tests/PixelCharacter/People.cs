using System;
using System.Collections.Generic;
using GalvoVio.FileInOut;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter;
using PixelCharacter.Costumes;
using PixelCharacter.Speech;
using Tests.GalvoVioTests;

namespace Tests.PixelCharacterTests
{
	// a small skeleton (root > body > head, head wearing one of two hats) and its costume sheet, as the game's CSVs lay them out
	public static class People
	{
		public static SkeletonData Skeleton;
		public static CostumeData Costumes;

		public static void Load()
		{
			// Every test that loads People starts from the same screen and camera statics.
			Engine.SetUp();
			// Each row names a piece, whether it is the root (T/F), its animation frame count, a
			// tag and its child. The child "none" ends the chain at hat.
			Engine.WriteCsv("skeleton.csv",
				"PieceType,Root,BaseNumberOfAnimationFrames,Tag,Children",
				"root,T,1,,body",
				"body,F,4,,head",
				"head,F,1,,hat",
				"hat,F,1,,none");
			// suit's 4 frames match body's 4 frames in skeleton.csv. Every costume row names the
			// skeleton piece it belongs to in its last column.
			Engine.WriteCsv("costume.csv",
				"Name,X,Y,W,H,YPos,Offset,Frames,Piece",
				"root,0,0,1,1,0,,,root",
				"suit,0,8,8,8,8,,4,body",
				"face,0,16,8,8,16,-0.5,,head",
				"cap,0,24,8,4,20,,,hat",
				"tophat,8,24,8,6,22,,,hat");
			var csv = new CSVFileReader();
			csv.Read("skeleton.csv");
			Skeleton = SkeletonCSVParser.ParseSkeletonData(csv, new Random(1));
			csv.Read("costume.csv");
			// Costumes are parsed against the skeleton, so the skeleton must be parsed first.
			Costumes = CostumeCSVParser.ParseCSVData(csv, Skeleton);
			// the speech bubble's pieces on the HUD sheet, as the game sets them at load
			var r = new Rectangle(0, 0, 4, 4);
			TextBoxWithAnchor.SetDefaultSpeechBubbleParams(new SpeechBubbleParams(r, r, r, r, r, r, r, r, r, r, r, 2, new Vector2(4, 4)));
		}

		// a font of 6 x 8 glyphs; measuring text needs no texture, drawing it does
		public static SpriteFont Font(Texture2D texture = null)
		{
			var chars = new List<char>(); var bounds = new List<Rectangle>(); var crop = new List<Rectangle>(); var kern = new List<Vector3>();
			// Covers the 95 characters from ' ' to '~'. Each is a 6 x 8 cell, and the kerning (0,
			// 6, 0) gives an advance of 6 per character.
			for (char c = ' '; c <= '~'; c++) { chars.Add(c); bounds.Add(new Rectangle(0, 0, 6, 8)); crop.Add(new Rectangle(0, 0, 6, 8)); kern.Add(new Vector3(0, 6, 0)); }
			// Line spacing is 8 and spacing 0. '?' stands in for any character outside the range.
			return new SpriteFont(texture, bounds, crop, chars, 8, 0, kern, '?');
		}
	}
}
