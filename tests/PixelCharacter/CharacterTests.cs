/*
 * Builds a character from the skeleton and costume CSVs that People writes, then checks that
 * UpdateCharacter walks it to a target, turns it, and opens, fills and closes its speech bubble.
 */
using System;
using Microsoft.Xna.Framework;
using PixelCharacter;
using PixelCharacter.Speech;
using Xunit;

namespace Tests.PixelCharacterTests
{
	[Collection("Engine")]
	public class CharacterTests
	{
		public CharacterTests() { People.Load(); }

		[Fact]
		public void ACharacterBuiltFromSkeletonAndCostumeCsvsWalksAndSpeaks()
		{
			Character guy = CharacterGenerator.GetFullRandomCharacter(new Random(3), People.Costumes, People.Skeleton, "root", 2, false);
			// The pieces come in the order of the skeleton's chain of children, starting from the
			// root.
			Assert.Equal(new[] { "root", "body", "head", "hat" }, guy.CharacterPieces.ConvertAll(p => p.cosPiece.pieceType).ToArray());

			guy.vLocation = guy.TargetLocation = new Vector2(100, 300);
			guy.TargetLocation = new Vector2(150, 300);
			guy.UpdateCharacter(1f);
			Assert.Equal(new Vector2(125, 300), guy.vLocation);
			Assert.Equal(1f, guy.FacingRightMultiplier);
			Assert.True(guy.IsAnimating);
			// The first second covers 25 of the 50 pixels, so another 1.5 seconds would overshoot
			// to 162.5; landing on exactly 150 shows that movement stops at the target.
			guy.UpdateCharacter(1.5f);
			Assert.Equal(new Vector2(150, 300), guy.vLocation);
			Assert.False(guy.IsAnimating);
			guy.TargetLocation = new Vector2(140, 300);
			guy.UpdateCharacter(0.1f);
			// A target behind the character flips its facing after a single short step.
			Assert.Equal(-1f, guy.FacingRightMultiplier);

			guy.SayThis(People.Font(), SpeechDirection.LEFT, 1, "Vote for me!");
			for (int i = 0; i < 50; i++) guy.UpdateCharacter(0.1f);
			Assert.True(guy.IsSpeaking);
			Assert.True(guy.personalTextBox.textbox.paragraph.ParagraphIsComplete);
			Assert.True(guy.personalTextBox.textbox.paragraph.textframe.SpeechBubblePointsLeft);
			guy.StopTalkingAndCloseTextBox();
			guy.UpdateCharacter(1f);
			Assert.False(guy.IsSpeaking);
			Assert.Equal(0, guy.personalTextBox.textbox.VerticalScale);
		}
	}
}
