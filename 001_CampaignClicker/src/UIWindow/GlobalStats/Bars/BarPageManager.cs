/*
 * Owns the pair of vote bars on the global-stats page and keeps them in line with the live global
 * scores. For an outside vote with no live scores yet, the constructor seeds the live score slots
 * from the player's local totals, so the bars have data. It then builds the bars and restarts
 * their shared fill animation. Each frame it rebuilds the bars when new global scores arrive,
 * drives the shared fill animation and updates both bars. AddPoint raises the player's own party
 * total in three places at once: the local score, the matching bar and the live score slot.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using CampaignClicker.MainCandidateSelect;
using CampaignClicker.MainCandidateSelect.SelectImp;
using CampaignClicker.Effects;
using CampaignClicker.Server;
using GalvoVio;
using GalvoVio.Assets;
using GalvoVio.Rendering;
using GalvoVio.Text;

using GalvoVio.Objects;
namespace CampaignClicker.UIWindow.GlobalStats.Bars
{
    class BarPageManager
    {
        
        private VoteBar[] bars;
        private bool BarsAreOnScreen;
        private bool IsForNewVote;
        public BarPageManager(Player player,bool _IsForNewVote=false)
        {
            IsForNewVote=_IsForNewVote;
            if(IsForNewVote)//This is a vote outside of the GlobalStats Process
            {
                //We can safely override the live data becase this indicaes 
                //that there is no up to date data available
                if(PlayerDir.LiveStats.Globalscores==null)
                {
                    //Set live data to local
                    PlayerDir.LiveStats.Globalscores = new ScoreHolder[2];
                    PlayerDir.LiveStats.Globalscores[0] = new ScoreHolder();
                    PlayerDir.LiveStats.Globalscores[0].faction = Faction.Democrat_Clinton_Left;
                    // The local scores are cast to int here, so any fraction is dropped.
                    PlayerDir.LiveStats.Globalscores[0].score = (int)player.candidateinfo.SpecialLocalScoreDemocrat;
                    PlayerDir.LiveStats.Globalscores[1] = new ScoreHolder();
                    PlayerDir.LiveStats.Globalscores[1].faction = Faction.Republican_Trump_Right;
                    PlayerDir.LiveStats.Globalscores[1].score = (int)player.candidateinfo.SpecialLocalScoreRepublican;
                }
            }

            MakeNew(player);
            // Resets the static fill animation shared by every VoteBar, so the bars grow from
            // empty after a 0.4 second delay.
            VoteBar.SetFullness();

        
        }
        public void AddPoint(Player player)
        {
            // The live score slots are not in a fixed order. When slot 1 holds the Republican
            // faction, SLotA becomes 1 and SlotB becomes 0; otherwise Republican is taken to be in
            // slot 0 and Democrat in slot 1.
            int SLotA=0;
            int SlotB=1;
            if(PlayerDir.LiveStats.Globalscores[1].faction==Faction.Republican_Trump_Right)
            {
                SlotB=0;
                SLotA=1;
            }
            if (player.GetPartySelected(true) == Faction.Republican_Trump_Right)
            {
                player.candidateinfo.SpecialLocalScoreRepublican++;
                // The bars array has a fixed order (0 Democrat, 1 Republican), unlike the live
                // score slots.
                bars[1].AddPoint((int)player.candidateinfo.SpecialLocalScoreRepublican);
                PlayerDir.LiveStats.Globalscores[SLotA].score++;
            }
            else
            {
                player.candidateinfo.SpecialLocalScoreDemocrat++;
                bars[0].AddPoint((int)player.candidateinfo.SpecialLocalScoreDemocrat);
                PlayerDir.LiveStats.Globalscores[SlotB].score++;
            }
        }
        public void UpdateBarPageManager(float DeltaTime,Player player)
        {
            
            // The flag is cleared right after the rebuild, so one arrival of scores causes one
            // rebuild. MakeNew does not reset the fill animation, so rebuilt bars keep its current
            // progress.
            if(PlayerDir.LiveStats.JustGotGlobalScores)
            {
                MakeNew(player);
                PlayerDir.LiveStats.JustGotGlobalScores=false;
                player.candidateinfo.SetScores();
            }
           
           

            if(BarsAreOnScreen)
            {
                // UpdateFullness advances static state shared by both bars, so it is called once
                // per frame here and not once per bar; calling it per bar would double the fill
                // speed.
                VoteBar.UpdateFullness(DeltaTime);
                bars[0].UpdateBar(DeltaTime);
                bars[1].UpdateBar(DeltaTime);
            }
        }       
       public void DrawBarPageManager(Vector2 Offset)
        {
            if(BarsAreOnScreen)
            {
                bars[0].DrawBar(Offset);
                bars[1].DrawBar(Offset);
            }
        }
        public void SetPositionsOnRotate(Player player)
        {
            // The bars can still be null if MakeNew found no scores, so the null check is needed.
            if(bars!=null)
            {
                for(int i=0;i<bars.Length;i++)
                {
                    bars[i].SetPositionsOnRotate();
                }
            }
        }

        private void MakeNew(Player player)
        {
            // Bars are built when live slot 0 exists, or always for an outside vote, because the
            // constructor has already seeded the slots then.
            if((PlayerDir.LiveStats.Globalscores!=null && PlayerDir.LiveStats.Globalscores[0]!=null)||IsForNewVote)
            {
                bars=new VoteBar[2];

                //0th bar must be the democratic bar
                bars[0] = new VoteBar(Faction.Democrat_Clinton_Left, player, IsForNewVote);
                
                //1st bar must be the republican bar
                bars[1] = new VoteBar(Faction.Republican_Trump_Right, player,IsForNewVote);
            
                BarsAreOnScreen=true;
            }
            else//This means there is nothing to display
			{
				// With BarsAreOnScreen false, update and draw skip the bars entirely.
				BarsAreOnScreen=false;
            }


            if(Orientation.IsLandscape)
            {
                if(bars!=null && !IsForNewVote)
                {
                    if (bars[0] != null)
                    {
                        bars[0].SetForLandscapeOnGLobalVotesSCreen();
                        bars[1].SetForLandscapeOnGLobalVotesSCreen();
                    }
                }
                
            }
        }
    
    }

}
