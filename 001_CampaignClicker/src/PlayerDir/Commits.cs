/*
 * Queues leaderboard points earned by each faction and sends them to the server one at a time. Set
 * adds at most one point every 20 seconds to a faction's pending and total counters and raises
 * HasToCommit. Each DoCo call submits one pending point, sending the sum of both totals with it,
 * and clears HasToCommit once nothing remains, so repeated calls drain the queue.
 */
using System;
using GalvoVio.Objects;
using CampaignClicker.Server;
using CampaignClicker.UIWindow.UpgradesTab.Upgrade_Data;

namespace CampaignClicker.PlayerDir
{
    class Commits
    {
        /// <summary>
        /// Points earned but not yet submitted; DoCo decrements them by one per submission.
        /// </summary>
        public NumberObfiscatorV1 PointsToSubmit_repu;
        public NumberObfiscatorV1 PointsToSubmit_Democ;
        public bool HasToCommit;

        /// <summary>
        /// Running totals that are never decremented; their sum is sent with each submission.
        /// </summary>
        public NumberObfiscatorV1 TotalPoints_re;
        public NumberObfiscatorV1 TotalPoints_de;

        /// <summary>
        /// Starts at DateTime's default minimum, so the first Set call always passes the 20-second
        /// check.
        /// </summary>
        DateTime timeoflastAdd;

        public Commits()
        {
            PointsToSubmit_repu = new NumberObfiscatorV1(Game1.Rnd);
            PointsToSubmit_Democ = new NumberObfiscatorV1(Game1.Rnd);
            TotalPoints_re = new NumberObfiscatorV1(Game1.Rnd);
            TotalPoints_de = new NumberObfiscatorV1(Game1.Rnd);
        }
        /// <summary>
        /// Calls within 20 seconds of the last accepted one are ignored. The vtimer argument is not
        /// read.
        /// </summary>
        public void Set(MainCandidateSelect.Faction faction, VoteTimer vtimer)
        {
            DateTime Time = Game1.datetimemanager.GetDateTimeNow(out bool dummy,false);
            if (Time > timeoflastAdd.AddSeconds(20))
            {
                timeoflastAdd = Game1.datetimemanager.GetDateTimeNow(out dummy,false);

                HasToCommit = true;

                if (faction == MainCandidateSelect.Faction.Democrat_Clinton_Left)
                {
                    PointsToSubmit_Democ.AddOrRemoveValue(1);
                    TotalPoints_de.AddOrRemoveValue(1);
                }
                else
                {
                    TotalPoints_re.AddOrRemoveValue(1);
                    PointsToSubmit_repu.AddOrRemoveValue(1);
                }
            }
        }
        /// <summary>
        /// Both totals are validated first. If either fails, both pending counters are zeroed and
        /// the method returns with HasToCommit unchanged. Each pending counter is then validated
        /// and zeroed on failure. Republican points go first, so with 2 Republican and 1 Democrat
        /// pending, one Republican point is sent and HasToCommit stays true.
        /// </summary>
        public void DoCo(ServerRequestManager serverrequester, Player player)
        {
            bool valid = false;
            bool posisigvalid = false;

            // posisigvalid is reused for the Democrat total, so a failure in either total leaves
            // it false.
            int points = TotalPoints_re.GetvallidateValue(ref posisigvalid);
            if (posisigvalid)
            {
                points += TotalPoints_de.GetvallidateValue(ref posisigvalid);
            }
            
            if (!posisigvalid)
            {
                PointsToSubmit_repu.ForceSetNewValue(Game1.Rnd, 0);
                PointsToSubmit_Democ.ForceSetNewValue(Game1.Rnd, 0);
                return;
            }

            int ValueToSubmit_democ = PointsToSubmit_Democ.GetvallidateValue(ref valid);

            if (!valid)
            {
                ValueToSubmit_democ = 0;
                PointsToSubmit_Democ.ForceSetNewValue(Game1.Rnd, 0);
            }

            int ValueToSubmit_repu = PointsToSubmit_repu.GetvallidateValue(ref valid);

            if (!valid)
            {
                ValueToSubmit_repu = 0;
                PointsToSubmit_repu.ForceSetNewValue(Game1.Rnd, 0);
            }

            if (ValueToSubmit_repu > 0)
            {
                ValueToSubmit_repu -= 1;
                serverrequester.SubmitPointsToLeaderboard(1, MainCandidateSelect.Faction.Republican_Trump_Right,points,player.signindata.CAC_UID);
                PointsToSubmit_repu.AddOrRemoveValue(-1);
            }
            else if (ValueToSubmit_democ > 0)
            {
               ValueToSubmit_democ -= 1;
               serverrequester.SubmitPointsToLeaderboard(1, MainCandidateSelect.Faction.Democrat_Clinton_Left,points,player.signindata.CAC_UID);
               PointsToSubmit_Democ.AddOrRemoveValue(-1);
            }

            // The locals were decremented alongside the counters, so this reflects what is still
            // pending after this submission.
            if (ValueToSubmit_democ > 0 || ValueToSubmit_repu > 0)
            {
                HasToCommit = true;
            }
            else
            {
                HasToCommit = false;
            }
        }

        public void SaveCommits(GalvoVio.Writer writer)
        {
            PointsToSubmit_repu.SaveObfiscator(writer);
            PointsToSubmit_Democ.SaveObfiscator(writer);
            TotalPoints_re.SaveObfiscator(writer);
            TotalPoints_de.SaveObfiscator(writer);
        }
        public void LoadCommits(GalvoVio.Reader reader)
        {
            PointsToSubmit_repu.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            PointsToSubmit_Democ.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            TotalPoints_re.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            TotalPoints_de.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
        }



    }
}
