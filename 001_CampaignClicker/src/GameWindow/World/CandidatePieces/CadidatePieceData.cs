/*
 * Builds the extra scenery for one candidate by adding pieces to lists that the caller owns. A
 * single if/else chain on the Candidate value picks one branch. Each branch creates static
 * SimplifiedWorldPiece objects (a sheet rectangle plus an origin) and/or AnimatedCandidatePiece
 * objects, then adds them to whichever layer lists that candidate uses. The animated list is
 * replaced with a fresh list, while the four other lists are only appended to. The caller must
 * therefore pass them non-null and clear them between calls, or pieces from earlier candidates
 * remain. A candidate with no branch adds nothing and leaves an empty animated list.
 */
using CampaignClicker.UIWindow;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace CampaignClicker.GameWindow.World.CandidatePieces
{
    /// <summary>
    /// Holds only static data-building code and keeps no state of its own.
    /// </summary>
    class CadidatePieceData
    {
        /// <summary>
        /// Every list parameter is passed by ref, but only AnimatedPiecesInFrontOfStage is
        /// reassigned. The other four keep the caller's own instances and receive new items through
        /// Add.
        /// </summary>
        internal static void GetPiecesForThisGuy(Candidate candidate, 
            ref List<SimplifiedWorldPiece> behindTheGuyAndPodium, 
            ref List<SimplifiedWorldPiece> InfrontOfStage, 
            ref List<AnimatedCandidatePiece> AnimatedPiecesInFrontOfStage, 
            ref List<SimplifiedWorldPiece> farbehindTheGuyAndPodium, 
            ref List<SimplifiedWorldPiece> DemocratPiecesFarInfront)
        {
            // Reassigning here discards whatever animated pieces the caller's variable held
            // before. For example, a candidate without walkers or birds still ends up with an
            // empty list, not the previous candidate's walkers.
            AnimatedPiecesInFrontOfStage = new List<AnimatedCandidatePiece>();

            // This branch puts six static pieces in front of the stage and then adds seven
            // animated birds.
            if (candidate == Candidate.bernieSanders_Democrat)
            {
                var piece_bernieTears = new SimplifiedWorldPiece() { DrawRect = new Rectangle(833, 311, 51, 44), DrawOrigin = new Vector2(69, 63) };
                InfrontOfStage.Add(piece_bernieTears);

                var piece_bernieTasche = new SimplifiedWorldPiece() { DrawRect = new Rectangle(917, 381, 8, 8), DrawOrigin = new Vector2(13, 48) };
                InfrontOfStage.Add(piece_bernieTasche);

                var piece_bernieGun = new SimplifiedWorldPiece() { DrawRect = new Rectangle(796, 688, 228, 132), DrawOrigin = new Vector2(-23, 220) };
                InfrontOfStage.Add(piece_bernieGun);

                var piece_bernieGun2 = new SimplifiedWorldPiece() { DrawRect = new Rectangle(639, 688, 156, 133), DrawOrigin = new Vector2(176, 243) };
                InfrontOfStage.Add(piece_bernieGun2);

                var piece_bernieHand = new SimplifiedWorldPiece() { DrawRect = new Rectangle(904, 390, 21, 7), DrawOrigin = new Vector2(-10, 26) };
                InfrontOfStage.Add(piece_bernieHand);

                var piece_bernieEye = new SimplifiedWorldPiece() { DrawRect = new Rectangle(910, 381, 6, 7), DrawOrigin = new Vector2(18, 26) };
                InfrontOfStage.Add(piece_bernieEye);

                // Rnd.Next(0, 7) returns 0 through 6, so each bird picks one of the seven 10 by 11
                // rectangles below with equal chance. As a result, the flock mixes sprite
                // variants.
                for (int i = 0; i < 7; i++)
                {
                    var drawstuff = new Rectangle(569, 105, 10, 11);

                    var rndint = Game1.Rnd.Next(0, 7);

                    if (rndint == 0)
                    {
                        drawstuff = new Rectangle(567, 105, 10, 11);
                    }
                    else if (rndint == 1)
                    {
                        drawstuff = new Rectangle(567, 117, 10, 11);
                    }
                    else if (rndint == 2)
                    {
                        drawstuff = new Rectangle(580, 129, 10, 11);
                    }
                    else if (rndint == 3)
                    {
                        drawstuff = new Rectangle(595, 141, 10, 11);
                    }
                    else if (rndint == 4)
                    {
                        drawstuff = new Rectangle(650, 141, 10, 11);
                    }
                    else if (rndint == 5)
                    {
                        drawstuff = new Rectangle(676, 232, 10, 11);
                    }
                    else if (rndint == 6)
                    {
                        drawstuff = new Rectangle(676, 244, 10, 11);
                    }

                    // Each bird gets 3 frames at 0.09 and the FlyingLeftToRight type. Its
                    // constructor therefore gives it its own random height, speed and starting
                    // side, so the seven birds spread out even though they are created together.
                    var piece_bird = new AnimatedCandidatePiece(drawstuff, 3, 0.09f, ObjectType.FlyingLeftToRight);
                    AnimatedPiecesInFrontOfStage.Add(piece_bird);
                }
            }
            else if (candidate == Candidate.clintEastwood_republican)
            {
                // The sky piece is only 3 wide and goes into the farthest-back list. SetAsSky
                // marks it before it is added.
                var sky = new SimplifiedWorldPiece() { DrawRect = new Rectangle(0, 430, 3, 514), DrawOrigin = new Vector2(0, 430) };
                sky.SetAsSky();
                farbehindTheGuyAndPodium.Add(sky);

                var piece_clintLegs = new SimplifiedWorldPiece() { DrawRect = new Rectangle(783, 234, 41, 51), DrawOrigin = new Vector2(60, 62) };
                InfrontOfStage.Add(piece_clintLegs);

                var piece_clintStick = new SimplifiedWorldPiece() { DrawRect = new Rectangle(885, 381, 11, 13), DrawOrigin = new Vector2(-14, 32) };
                InfrontOfStage.Add(piece_clintStick);

                var piece_clintArm = new SimplifiedWorldPiece() { DrawRect = new Rectangle(845, 407, 34, 31), DrawOrigin = new Vector2(-31, 50) };
                InfrontOfStage.Add(piece_clintArm);

                // The flag goes far behind, while the podium and podium flag go into the nearer
                // behind list. Each piece's list, rather than the order of these lines, decides
                // its layer.
                var piece_clintFlag = new SimplifiedWorldPiece() { DrawRect = new Rectangle(501, 390, 343, 113), DrawOrigin = new Vector2(171, 88) };
                farbehindTheGuyAndPodium.Add(piece_clintFlag);

                var piece_clintPodium = new SimplifiedWorldPiece() { DrawRect = new Rectangle(699, 343, 123, 46), DrawOrigin = new Vector2(110, 178) };
                behindTheGuyAndPodium.Add(piece_clintPodium);

                var piece_clintPodiumFlag = new SimplifiedWorldPiece() { DrawRect = new Rectangle(716, 307, 113, 35), DrawOrigin = new Vector2(-4, 147) };
                behindTheGuyAndPodium.Add(piece_clintPodiumFlag);

            }
            else if (candidate == Candidate.johnglenn_Democrat)
            {
                // This candidate has a single piece, placed behind the candidate and podium.
                var piece_johnAstro = new SimplifiedWorldPiece() { DrawRect = new Rectangle(975, 417, 49, 148), DrawOrigin = new Vector2(-25, 167) };
                behindTheGuyAndPodium.Add(piece_johnAstro);
            }
            else if (candidate == Candidate.tedcruzbaconmachinegun_republican)
            {
                var piece_tedCruzRabo = new SimplifiedWorldPiece() { DrawRect = new Rectangle(588, 372, 110, 17), DrawOrigin = new Vector2(54, 123) };
                InfrontOfStage.Add(piece_tedCruzRabo);

                // Both pieces use the same one-pixel-wide rectangle with origins of 39 and -38 in
                // X, so the same strip appears at two horizontal offsets.
                var piece_tedTrump1 = new SimplifiedWorldPiece() { DrawRect = new Rectangle(973, 429, 1, 118), DrawOrigin = new Vector2(39, 239) };
                InfrontOfStage.Add(piece_tedTrump1);

                var piece_tedTrump2 = new SimplifiedWorldPiece() { DrawRect = new Rectangle(973, 429, 1, 118), DrawOrigin = new Vector2(-38, 239) };
                InfrontOfStage.Add(piece_tedTrump2);

            }
            else if (candidate == Candidate.obama_Democrat)
            {
                // Both pieces go in front of the stage; this candidate has no animated pieces.
                var piece_obamaTash = new SimplifiedWorldPiece() { DrawRect = new Rectangle(731, 234, 51, 62), DrawOrigin = new Vector2(74, 73) };
                InfrontOfStage.Add(piece_obamaTash);


                var piece_obamaHand = new SimplifiedWorldPiece() { DrawRect = new Rectangle(845, 483, 31, 32), DrawOrigin = new Vector2(-24, 51) };
                InfrontOfStage.Add(piece_obamaHand);

            }
            else if (candidate == Candidate.BILLCLINTON_Democrat)
            {
                // All three pieces go into the behind list. The first two share the same 30 by 20
                // size but use different sheet positions and origins.
                var piece_billHand = new SimplifiedWorldPiece() { DrawRect = new Rectangle(879, 287, 30, 20), DrawOrigin = new Vector2(-26, 39) };
                behindTheGuyAndPodium.Add(piece_billHand);

                var piece_billFace = new SimplifiedWorldPiece() { DrawRect = new Rectangle(848, 287, 30, 20), DrawOrigin = new Vector2(62, 39) };
                behindTheGuyAndPodium.Add(piece_billFace);

                var piece_billFace2 = new SimplifiedWorldPiece() { DrawRect = new Rectangle(830, 287, 17, 23), DrawOrigin = new Vector2(35, 42) };
                behindTheGuyAndPodium.Add(piece_billFace2);

            }
            else if (candidate == Candidate.arnoldschwarzenegger_republican)
            {
                // One static piece goes behind, and one animated walker goes in front.
                var piece_arnold = new SimplifiedWorldPiece() { DrawRect = new Rectangle(848, 356, 36, 50), DrawOrigin = new Vector2(-23, 69) };
                behindTheGuyAndPodium.Add(piece_arnold);


                // This walker has 10 frames and the WalkingLeftToRight type. It starts at X -550
                // or the mirrored 1574, moves only along X, and respawns past plus or minus 2000
                // until EndGame.
                var piece_arnoldwalk = new AnimatedCandidatePiece(new Rectangle(545, 504, 29, 50), 10, 0.09f, ObjectType.WalkingLeftToRight);
                AnimatedPiecesInFrontOfStage.Add(piece_arnoldwalk);
            }
            else if (candidate == Candidate.sarahpalin_republican)
            {
                // Body and hat both go into the behind list.
                var piece_sarahBody = new SimplifiedWorldPiece() { DrawRect = new Rectangle(823, 356, 24, 33), DrawOrigin = new Vector2(57, 52) };
                behindTheGuyAndPodium.Add(piece_sarahBody);

                var piece_sarahHat = new SimplifiedWorldPiece() { DrawRect = new Rectangle(799, 287, 30, 19), DrawOrigin = new Vector2(-32, 38) };
                behindTheGuyAndPodium.Add(piece_sarahHat);

                // The walker here uses 12 frames of a 52 by 38 rect; otherwise it behaves like the
                // walker in the branch above.
                var piece_sarahwalk = new AnimatedCandidatePiece(new Rectangle(7, 906, 52, 38), 12, 0.09f, ObjectType.WalkingLeftToRight);
                AnimatedPiecesInFrontOfStage.Add(piece_sarahwalk);

            }
            else if (candidate == Candidate.richardnixon_republican)
            {
                // The eyes go behind the candidate, and the phone goes into the farther-back list.
                var piece_nixeyes = new SimplifiedWorldPiece() { DrawRect = new Rectangle(845, 461, 41, 21), DrawOrigin = new Vector2(56, 40) };
                behindTheGuyAndPodium.Add(piece_nixeyes);

                var piece_nixPhone = new SimplifiedWorldPiece() { DrawRect = new Rectangle(627, 300, 71, 71), DrawOrigin = new Vector2(35, 122) };
                farbehindTheGuyAndPodium.Add(piece_nixPhone);
            }
            else if (candidate == Candidate.kennedy_democrat)
            {
                // Hair, tie and eyes all go into the behind list, with origins that spread them
                // around the candidate.
                var piece_kenHair = new SimplifiedWorldPiece() { DrawRect = new Rectangle(570, 314, 56, 57), DrawOrigin = new Vector2(100, 57) };
                behindTheGuyAndPodium.Add(piece_kenHair);

                var piece_kenTie = new SimplifiedWorldPiece() { DrawRect = new Rectangle(992, 388, 32, 17), DrawOrigin = new Vector2(-20, 36) };
                behindTheGuyAndPodium.Add(piece_kenTie);

                var piece_kenEyes = new SimplifiedWorldPiece() { DrawRect = new Rectangle(845, 439, 34, 21), DrawOrigin = new Vector2(59, 40) };
                behindTheGuyAndPodium.Add(piece_kenEyes);
            }
            else if (candidate == Candidate.Eric)
            {
                var piece_eric = new SimplifiedWorldPiece() { DrawRect = new Rectangle(885, 566, 139, 121), DrawOrigin = new Vector2(-18, 132) };
                behindTheGuyAndPodium.Add(piece_eric);

                // Rectangle is a struct, so each of the five birds receives its own copy of this
                // value.
                Rectangle DrawyMcDraw = new Rectangle(587, 555, 31, 28);
                for (int i = 0; i < 5; i++)
                {
                    // These birds have 4 frames and, unlike the seven-bird branch, all share one
                    // sprite. Their random start side, height and speed still differ.
                    var _Bird = new AnimatedCandidatePiece(DrawyMcDraw, 4, 0.09f, ObjectType.FlyingLeftToRight);
                    AnimatedPiecesInFrontOfStage.Add(_Bird);
                }
            }
            else if (candidate == Candidate.Wizard)
            {
                var wizardBody = new SimplifiedWorldPiece() { DrawRect = new Rectangle(729, 573, 155, 81), DrawOrigin = new Vector2(-18, 92) };
                behindTheGuyAndPodium.Add(wizardBody); 

                // Each Flying_SlowerAndOsciallate piece has its constructor create its own
                // DualSinOscillator with random parameters, and it flies at 150 to 219 instead of
                // 200 to 399.
                var sparkle_1 = new AnimatedCandidatePiece(new Rectangle(612, 584, 16, 17), 3, 0.09f, ObjectType.Flying_SlowerAndOsciallate);
                AnimatedPiecesInFrontOfStage.Add(sparkle_1);

                var sparkle_1a = new AnimatedCandidatePiece(new Rectangle(663, 584, 21, 18), 3, 0.09f, ObjectType.Flying_SlowerAndOsciallate);
                AnimatedPiecesInFrontOfStage.Add(sparkle_1a);

                var sparkle_2 = new AnimatedCandidatePiece(new Rectangle(654, 603, 12, 17), 3, 0.09f, ObjectType.Flying_SlowerAndOsciallate);
                AnimatedPiecesInFrontOfStage.Add(sparkle_2);

                var sparkle_2a = new AnimatedCandidatePiece(new Rectangle(606, 602, 15, 12), 3, 0.09f, ObjectType.Flying_SlowerAndOsciallate);
                AnimatedPiecesInFrontOfStage.Add(sparkle_2a);

                var sparkle_3 = new AnimatedCandidatePiece(new Rectangle(795, 655, 29, 26), 3, 0.09f, ObjectType.Flying_SlowerAndOsciallate);
                AnimatedPiecesInFrontOfStage.Add(sparkle_3);

                var sparkle_4 = new AnimatedCandidatePiece(new Rectangle(606, 615, 15, 8), 3, 0.09f, ObjectType.Flying_SlowerAndOsciallate);
                AnimatedPiecesInFrontOfStage.Add(sparkle_4);

                var sparkle_5 = new AnimatedCandidatePiece(new Rectangle(720, 655, 24, 25), 3, 0.09f, ObjectType.Flying_SlowerAndOsciallate);
                AnimatedPiecesInFrontOfStage.Add(sparkle_5);

                var sparkle_5a = new AnimatedCandidatePiece(new Rectangle(693, 603, 11, 21), 3, 0.09f, ObjectType.Flying_SlowerAndOsciallate);
                AnimatedPiecesInFrontOfStage.Add(sparkle_5a);


                // Alongside the eight sparkles, one 6-frame walker is added to the same animated
                // list.
                var peoplePieceWizard = new AnimatedCandidatePiece(new Rectangle(597, 625, 21, 23), 6, 0.09f, ObjectType.WalkingLeftToRight);
                AnimatedPiecesInFrontOfStage.Add(peoplePieceWizard);
            }
            else if (candidate == Candidate.Computer)
            {
                // The light goes far behind, and both monitors go into the
                // DemocratPiecesFarInfront list, placed by origins of -55 and 140 in X.
                var computerLight = new SimplifiedWorldPiece() { DrawRect = new Rectangle(617, 273, 113, 26), DrawOrigin = new Vector2(56, 44) };
                farbehindTheGuyAndPodium.Add(computerLight);

                var computerMonitor1 = new SimplifiedWorldPiece() { DrawRect = new Rectangle(489, 323, 80, 66), DrawOrigin = new Vector2(-55, 73) };
                DemocratPiecesFarInfront.Add(computerMonitor1);

                var computerMonitor2 = new SimplifiedWorldPiece() { DrawRect = new Rectangle(401, 323, 87, 66), DrawOrigin = new Vector2(140, 73) };
                DemocratPiecesFarInfront.Add(computerMonitor2);
            }
            else if (candidate == Candidate.Alien)
            {
                // The saucer is the only piece for this candidate and uses the
                // DemocratPiecesFarInfront list.
                var alienSaucer = new SimplifiedWorldPiece() { DrawRect = new Rectangle(4, 663, 309, 175), DrawOrigin = new Vector2(30, 175) };
                DemocratPiecesFarInfront.Add(alienSaucer);
            }
            else if (candidate == Candidate.BenjaminFranklin)
            {
                // AnimatingInPlace matches no movement branch in the update, so this piece only
                // cycles frames. Because both flags are set, its draw zeroes its location and uses
                // the world-offset overload, which leaves the origin set on the next line as its
                // placement.
                var peoplePieceNormal = new AnimatedCandidatePiece(new Rectangle(4, 392, 42, 270), 4, 0.09f, ObjectType.AnimatingInPlace);
                // Setting DrawOrigin after construction replaces any origin set while the piece
                // was being built.
                peoplePieceNormal.DrawOrigin = new Vector2(62, 297);
                peoplePieceNormal.WillWorldOffsetDraw = true;
                peoplePieceNormal.FORCERESETLOCATIONHACK = true;
                AnimatedPiecesInFrontOfStage.Add(peoplePieceNormal);

                // The staff follows the same in-place, pinned, world-offset setup as the body
                // piece above, using its own origin.
                var staff = new AnimatedCandidatePiece(new Rectangle(685, 194, 11, 32), 4, 0.09f, ObjectType.AnimatingInPlace);
                staff.DrawOrigin = new Vector2(18, 72);
                staff.WillWorldOffsetDraw = true;
                staff.FORCERESETLOCATIONHACK = true;
                AnimatedPiecesInFrontOfStage.Add(staff);

                // The staff tip and the right arm are static pieces in front of the stage rather
                // than animated ones.
                var staffTip = new SimplifiedWorldPiece() { DrawRect = new Rectangle(704, 649, 15, 32), DrawOrigin = new Vector2(62, 43) };
                InfrontOfStage.Add(staffTip);

                var Rightarm = new SimplifiedWorldPiece() { DrawRect = new Rectangle(939, 392, 35, 40), DrawOrigin = new Vector2(-29, 59) };
                InfrontOfStage.Add(Rightarm);

                // This rect starts at the same sheet corner as the first body piece but is 180
                // tall instead of 270, so it covers only the upper part of that region. Its origin
                // of -32 in X puts it on the other side.
                var peoplePieceNormal2 = new AnimatedCandidatePiece(new Rectangle(4, 392, 42, 180), 4, 0.09f, ObjectType.AnimatingInPlace);
                peoplePieceNormal2.DrawOrigin = new Vector2(-32, 239);
                peoplePieceNormal2.WillWorldOffsetDraw = true;
                peoplePieceNormal2.FORCERESETLOCATIONHACK = true;
                AnimatedPiecesInFrontOfStage.Add(peoplePieceNormal2);
            }
            else if (candidate == Candidate.teddyroosevelt)
            {
                // The arm goes behind, and the sword goes into the farther-back list.
                var Rightarm = new SimplifiedWorldPiece() { DrawRect = new Rectangle(845, 516, 27, 27), DrawOrigin = new Vector2(44, 46) };
                behindTheGuyAndPodium.Add(Rightarm);

                var sword = new SimplifiedWorldPiece() { DrawRect = new Rectangle(904, 433, 68, 132), DrawOrigin = new Vector2(-18, 139) };
                farbehindTheGuyAndPodium.Add(sword);
            }
            else if (candidate == Candidate.georgewashington)
            {
                // This candidate has a single piece, placed behind.
                var tophat = new SimplifiedWorldPiece() { DrawRect = new Rectangle(885, 320, 139, 60), DrawOrigin = new Vector2(127, 70) };
                behindTheGuyAndPodium.Add(tophat);
            }
            else if (candidate == Candidate.martinLutherKing)
            {
                // A single behind piece again. It reuses the local name tophat but with its own
                // rect and origin.
                var tophat = new SimplifiedWorldPiece() { DrawRect = new Rectangle(586, 162, 101, 34), DrawOrigin = new Vector2(120, 53) };
                behindTheGuyAndPodium.Add(tophat);
            }
        }
    }
}
