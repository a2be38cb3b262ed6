/*
 * Loads the objective table from Objectives.csv into a static list, then builds lookup tables by
 * target type. Columns are found by header name in the first row, so their order in the file does
 * not matter. After loading, three static arrays give, for each target type, the number of
 * entries, the index of its first entry and the running total up to and including it.
 * GetCurrentTargetValue then reads the population goal for the player's current objective.
 */
using System;
using System.Collections.Generic;
using GalvoVio.FileInOut;
using GalvoVio;

namespace CampaignClicker.Objectives
{
    class ObjectiveData
    {
        internal static List<ObjectiveEntry> objectiveentries;
        /// <summary>
        /// Count of entries for each target type, indexed by the type's int value.
        /// </summary>
        internal static int[] ObjectivesByType_ObjectiveTargetType;
        /// <summary>
        /// Index in objectiveentries of each type's first entry.
        /// </summary>
        internal static int[] ObjectivesByType_STARTING_INDEX_ObjectiveTargetType;
        /// <summary>
        /// Running totals: entry n is the sum of the counts of types 0 through n.
        /// </summary>
        internal static int[] ObjectivesByType_Totals;
        internal static void LoadObjectivveData()
        {
            ObjectivesByType_STARTING_INDEX_ObjectiveTargetType = new int[5];

            ObjectivesByType_ObjectiveTargetType = new int[5];
            CSVFileReader objectives = new CSVFileReader();
            objectives.Read("Objectives.csv");

            // A header that is not found leaves its index at -1.
            int Name_Index = -1;
            int CalculatedPopulation_Index = -1;
            int Type_Index = -1;
            int DrawRect_Index = -1;
            int MapRect_Index = -1;
            int DrawOrigin_Index = -1;

            for (int heading = 0; heading < objectives.GetColumnCount(); heading++)
            {
                if (objectives.GetCell(0, heading) == "Name")
                {
                    Name_Index = heading;
                }
                else if (objectives.GetCell(0, heading) == "CalculatedPopulation")
                {
                    CalculatedPopulation_Index = heading;
                }
                else if (objectives.GetCell(0, heading) == "Type")
                {
                    Type_Index = heading;
                }
                else if (objectives.GetCell(0, heading) == "DrawRect")
                {
                    DrawRect_Index = heading;
                }
                else if (objectives.GetCell(0, heading) == "MapRect")
                {
                    MapRect_Index = heading;
                }
                else if (objectives.GetCell(0, heading) == "DrawOrigin")
                {
                    DrawOrigin_Index = heading;
                }
            }

            objectiveentries = new List<ObjectiveEntry>();
            for (int rows = 1; rows < objectives.GetRowCount(); rows++)
            {
                ObjectiveEntry newentry = new ObjectiveEntry();

                newentry.Type = ObjectiveEntry.GetStringToObjectiveTargetType(objectives.GetCell(rows, Type_Index));
                newentry.Name = objectives.GetCell(rows, Name_Index);
                // Convert.ToUInt64 throws on a blank, non-numeric, negative or too large cell,
                // which stops the whole load.
                newentry.CalculatedPopulation = Convert.ToUInt64(objectives.GetCell(rows, CalculatedPopulation_Index));
                objectiveentries.Add(newentry);
                newentry.DrawRect = StringParser.GetStringToRectangle(objectives.GetCell(rows, DrawRect_Index));
                // The map rectangle and draw origin stay as text here; ObjectiveEntry.Convert
                // parses them later, once.
                newentry.MapRectAsString = objectives.GetCell(rows, MapRect_Index);
                newentry.DrawOriginAsString = objectives.GetCell(rows, DrawOrigin_Index);
            }

            int CurrentCounter = 0;
            int CurrentIndex = 0;
            ObjectiveTargetType currenttype = ObjectiveTargetType.City;
            // This grouping needs the rows sorted by type in the enum's order, starting at City
            // with no type skipped, because currenttype steps by only one on each change. For
            // example, 3 City rows then 2 State rows give counts of 3 and 2 and start indices of 0
            // and 3.
            for (int rows = 0; rows < objectiveentries.Count; rows++)
            {
                if (objectiveentries[rows].Type != currenttype)
                {
                    // Change!
                    ObjectivesByType_ObjectiveTargetType[(int)currenttype] = CurrentCounter;
                    ObjectivesByType_STARTING_INDEX_ObjectiveTargetType[(int)currenttype] = CurrentIndex;
                    currenttype += 1;
                    CurrentIndex += CurrentCounter;
                    CurrentCounter = 0;

                }
                CurrentCounter++;
            }
            // The last type's group is written after the loop, because no later type change closes
            // it.
            ObjectivesByType_ObjectiveTargetType[(int)currenttype] = CurrentCounter;
            ObjectivesByType_STARTING_INDEX_ObjectiveTargetType[(int)currenttype] = CurrentIndex;

            ObjectivesByType_Totals = new int[ObjectivesByType_ObjectiveTargetType.Length];

            for (int rows = 0; rows < ObjectivesByType_ObjectiveTargetType.Length; rows++)
            {
                // Sums the counts of every type up to this one: counts of 3, 2 and 4 give totals
                // of 3, 5 and 9.
                for (int colums = 0; colums < rows + 1; colums++)
                {
                    ObjectivesByType_Totals[rows] += ObjectivesByType_ObjectiveTargetType[colums];
                }

            }
        }
        internal static UInt64 GetCurrentTargetValue(Player player)
        {
            // An index outside the list, -1 included, returns 0.
            if (player.stats.CurrentObjective < objectiveentries.Count && player.stats.CurrentObjective > -1)
            {
                return objectiveentries[player.stats.CurrentObjective].CalculatedPopulation;
            }
            return 0;
        }
    }
}
