/*
 * FactionPointPack holds one FactionPointPair per FactionPointType, indexed by the type's int. The
 * same pack type serves as a player's stock of points and as a cost or reward. Packs are filled
 * from strings or by adding points, scaled by SetForJobMultiplier, compared with
 * CheckCanAffordThisPack, merged with Combine, rendered as text and saved pair by pair. Every
 * method reads the unvalidated value except GetPoints with QuickGet false.
 */
using System;
using System.Linq;
using GalvoVio.Objects;

using CampaignClicker.UIWindow.Buildings;
using CampaignClicker.UIWindow.Jobs;
using BuildingData = CampaignClicker.UIWindow.Buildings.BuildingData;

namespace CampaignClicker.PlayerDir
{
    class FactionPointPack
    {
        /// <summary>
        /// Length is FactionPointType.Count, and entry i always holds type i; other packs are
        /// indexed on the same assumption.
        /// </summary>
        public FactionPointPair[] factionpoints_Array;
        public FactionPointPack()
        {
            factionpoints_Array = new FactionPointPair[(int)BuildingData.FactionPointType.Count];
            for (int i = 0; i < factionpoints_Array.Length; i++)
            {
                factionpoints_Array[i] = new FactionPointPair((BuildingData.FactionPointType)i);
            }
        }
        /// <summary>
        /// Each string is added to the matching type's value. An empty string adds nothing, and
        /// non-numeric text makes Convert.ToInt32 throw.
        /// </summary>
        public void SetFromString(string Goods, string Evils, string Sciences, string Inductrialiseds, string Environments, string Magic, string Arts, string Travels)
        {
            Coonvert(Goods, BuildingData.FactionPointType.Good);
            Coonvert(Evils, BuildingData.FactionPointType.Evil);
            Coonvert(Sciences, BuildingData.FactionPointType.Science);
            Coonvert(Inductrialiseds, BuildingData.FactionPointType.Industry);
            Coonvert(Environments, BuildingData.FactionPointType.Environmentalism);
            Coonvert(Magic, BuildingData.FactionPointType.Magic);
            Coonvert(Arts, BuildingData.FactionPointType.Art);
            Coonvert(Travels, BuildingData.FactionPointType.Exploration);
        }

        /// <summary>
        /// Turns stored values into percentages of a star cost taken from the prestige curve. Each
        /// pair becomes the ceiling of value × 0.01 × StarCost, so 50 with a StarCost of 30 gives
        /// 15.
        /// </summary>
        public void SetForJobMultiplier(int BaseValue,Player player)
        {
            int StarCost = (int)player.idlemathmanager.curvecontainer.GetCost(BaseValue,(int)EffectParameterManager.PrestigeConstantMultiplierID.StarCost_prestigemultiplier, 1);

            for (int i = 0; i < factionpoints_Array.Length; i++)
            {
                factionpoints_Array[i].SetForJob(StarCost);
            }
        }

        /// <summary>
        /// This pack is what the player has, and the argument is the cost. Progress is the sum of
        /// min(have, cost) divided by the total cost. For example, a cost of Good 10 and Art 10
        /// against holdings of Good 10 and Art 4 gives 14/20 = 0.7 and returns false. A zero total
        /// cost gives progress 0 and returns true.
        /// </summary>
        public bool CheckCanAffordThisPack(FactionPointPack ExtrenalPointpack,out float Percentage_Progress)
        {
            int TotalResourcesLeftCanSpend = 0;
            bool CanAffordAll = true;

            int TotalCost = 0;
            for (int i = 0; i < factionpoints_Array.Length; i++)
            {
                TotalCost += ExtrenalPointpack.factionpoints_Array[i].Value.GetUnvallidatedValue();
                TotalResourcesLeftCanSpend += Math.Min(this.factionpoints_Array[i].Value.GetUnvallidatedValue(), ExtrenalPointpack.factionpoints_Array[i].Value.GetUnvallidatedValue());
                if (ExtrenalPointpack.factionpoints_Array[i].Value.GetUnvallidatedValue() > this.factionpoints_Array[i].Value.GetUnvallidatedValue())
                {
                    CanAffordAll = false;
                }
            }

            if (TotalCost == 0)
            {
                Percentage_Progress = 0;
            }
            else
            {
                Percentage_Progress = ((float)TotalResourcesLeftCanSpend / (float)TotalCost);
            }

            return CanAffordAll;

        }

        /// <param name="QuickGet">Quick Return impacts on the security of the result as it can return a potentially unvallidated value.</param>
        public int GetPoints(BuildingData.FactionPointType type, bool QuickGet = true)
        {
            if (QuickGet)
            {
                return factionpoints_Array[(int)type].Value.GetUnvallidatedValue();
            }
            else
            {
                bool IsValid = true;
                factionpoints_Array[(int)type].Value.GetvallidateValue(ref IsValid);
                if (IsValid)
                {
                    return factionpoints_Array[(int)type].Value.GetUnvallidatedValue();
                }
                else
                {
                    factionpoints_Array[(int)type].Value.SetNewValue(0);
                    return 0;
                }
            }
        }

        /// <summary>
        /// Adds each type's value times Count, so a negative Count subtracts the pack.
        /// </summary>
        public void Combine(FactionPointPack factionpoinpackToAdd,int Count = 1)
        {
            for (int i = 0; i < factionpoints_Array.Length; i++)
            {
                factionpoints_Array[i].Value.AddOrRemoveValue(factionpoinpackToAdd.factionpoints_Array[i].Value.GetUnvallidatedValue() * Count);
            }
        }
        void Coonvert(string text,BuildingData.FactionPointType type)
        {
            if (text.Length > 0)
            {
                factionpoints_Array[(int)type].Value.AddOrRemoveValue(Convert.ToInt32(text));
            }
        }

        /// <summary>
        /// Lists only types with a positive value. With ShowPlayerProgressAgainst, each entry shows
        /// the upper-cased name and the player's amount capped at the cost, so having 12 against a
        /// cost of 10 shows "10/10". Otherwise each entry shows "x" followed by the value. The
        /// tilde follows every entry, the last one included.
        /// </summary>
        public string GetThisFactionPointBackAsAstring(Player player,bool UseTildeBetweenLines = true,bool ShowPlayerProgressAgainst = true)
        {
            string asstring = "";

            for (int i = 0; i < factionpoints_Array.Length; i++)
            {
                if (factionpoints_Array[i].Value.GetUnvallidatedValue() > 0)
                {
                    if (ShowPlayerProgressAgainst)
                    {
                        asstring += BuildingData.PointPack.GetFactionPointTypeToString(factionpoints_Array[i].faction_pointtype).ToUpper();
                        int ProcedtPoints = factionpoints_Array[i].Value.GetUnvallidatedValue();
                        int AvilablePoints = player.factionpoints.factionpointpack.factionpoints_Array[i].Value.GetUnvallidatedValue();
                        if (AvilablePoints > ProcedtPoints)
                        {
                            AvilablePoints = ProcedtPoints;
                        }
                        asstring += " " + AvilablePoints + "/" + ProcedtPoints;
                    }
                    else
                    {
                        asstring += BuildingData.PointPack.GetFactionPointTypeToString(factionpoints_Array[i].faction_pointtype).ToUpper();
                        asstring += " x"+factionpoints_Array[i].Value.GetUnvallidatedValue();
                    }
                    if (UseTildeBetweenLines)
                    {
                        asstring += "~";
                    }
                }
            }

            return asstring;
        }

      

        public void AddFactionPointPack(BuildingData.FactionPointType faction_pointtype, int Points)
        {
            factionpoints_Array[(int)faction_pointtype].Value.AddOrRemoveValue(Points);
        }

        /// <summary>
        /// Each pair reads its type byte before its value, in array order, so the file must hold
        /// Count pairs written by SaveFactionPointPack.
        /// </summary>
        public void LoadFactionPointPack(GalvoVio.Reader reader)
        {
            for (int i = 0; i < factionpoints_Array.Length; i++)
            {
                factionpoints_Array[i].LoadThisFactionPointPair(reader);
            }
        }

        public void SaveFactionPointPack(GalvoVio.Writer writer)
        {
            for (int i = 0; i < factionpoints_Array.Length; i++)
            {
                factionpoints_Array[i].SaveThisFactionPointPair(writer);
            }
        }
    }
    class FactionPointPair
    {
        public NumberObfiscatorV1 Value;
        public BuildingData.FactionPointType faction_pointtype;
        /// <summary>
        /// Binds a faction point type to its own stored value, which starts fresh per pair.
        /// </summary>
        public FactionPointPair(BuildingData.FactionPointType _faction_pointtype)
        {
            faction_pointtype = _faction_pointtype;
            Value = new NumberObfiscatorV1(Game1.Rnd);
        }
        /// <summary>
        /// Treats the current value as a percentage of Mult and rounds up, so 1 with a Mult of 30
        /// gives 0.3 and then 1.
        /// </summary>
        public void SetForJob(int Mult)
        {
            float f = Value.GetUnvallidatedValue();

            f = f * 0.01f;

            f = f * Mult;

            Value.ForceSetNewValue(Game1.Rnd, (int)Math.Ceiling(f));
        }
        /// <summary>
        /// The type is overwritten from the file, so a pair can end up at an index that does not
        /// match its type if the saved order differs.
        /// </summary>
        public void LoadThisFactionPointPair(GalvoVio.Reader reader)
        {
            byte typeid = 0;
            reader.ReadByte("f", ref typeid);
            faction_pointtype = (BuildingData.FactionPointType)typeid;
            Value.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
        }

        public void SaveThisFactionPointPair(GalvoVio.Writer writer)
        {
            writer.WriteByte("f", (byte)faction_pointtype);
            Value.SaveObfiscator(writer);
        }
    }
}
