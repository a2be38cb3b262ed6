/*
 * Holds one row of the objective table. The name, population target, target type and sprite
 * rectangle are set on load. The map rectangle and draw origin are kept as text until Convert
 * parses them. GetStringToObjectiveTargetType maps the table's type text to the enum.
 */
using System;
using Microsoft.Xna.Framework;

namespace CampaignClicker.Objectives
{
    class ObjectiveEntry
    {
        public string Name;
        public UInt64 CalculatedPopulation;
        public ObjectiveTargetType Type;
        public Rectangle DrawRect;
        public string MapRectAsString;
        public string DrawOriginAsString;


        public bool HasCOnverted;
        public Rectangle MapRect;
        public Vector2 DrawOrign;
        /// <summary>
        /// HasCOnverted makes the parsing happen once; later calls keep the first results.
        /// </summary>
        public void Convert()
        {
            if (!HasCOnverted)
            {
                HasCOnverted = true;
                MapRect = GalvoVio.StringParser.GetStringToRectangle(MapRectAsString);
                DrawOrign = GalvoVio.StringParser.GetStringToVector2RoundedNumbersOnly(DrawOriginAsString);
            }
        }
        internal static ObjectiveTargetType GetStringToObjectiveTargetType(string Text)
        {
            // Matching is exact and case-sensitive: "city" or any unknown text gives None.
            ObjectiveTargetType ObjectiveType = ObjectiveTargetType.None;
            if (Text == "City")
            {
                ObjectiveType = ObjectiveTargetType.City;
            }
            else if (Text == "State")
            {
                ObjectiveType = ObjectiveTargetType.State;
            }
            else if (Text == "Country")
            {
                ObjectiveType = ObjectiveTargetType.Country;
            }
            else if (Text == "Planet")
            {
                ObjectiveType = ObjectiveTargetType.Planet;
            }
            else if (Text == "Star")
            {
                ObjectiveType = ObjectiveTargetType.Star;
            }

            return ObjectiveType;
        }
    }
}
