/*
 * Builds a CostumeData from a CSV table, adding one CostumePiece for each row after the header.
 * Each row gives the piece name (column 0), a source rectangle (columns 1 to 4), a Y position (5),
 * an optional signed offset written as text (6), an optional frame count (7) and a skeleton node
 * name (8). The node name is looked up in the supplied SkeletonData, and the node supplies the
 * frame count when column 7 is empty.
 */
using PixelCharacter.Costumes;

namespace PixelCharacter.Costumes
{
  using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.FileInOut;

  public class CostumeCSVParser
{
    public static CostumeData ParseCSVData(CSVFileReader _reader, SkeletonData _skeletonData)
    {
        CostumeData _data = new CostumeData();
        // The loop starts at 1 so that row 0, the header, is skipped; a reader with only a header
        // row yields an empty CostumeData.
        for (int i = 1; i < _reader.GetRowCount(); i++)
        {
            List<string> targetRow = new List<string>();
            _reader.GetRow(i, out targetRow);

            string nodePieceString = targetRow[8].Trim();
            SkeletonNode matchingNode = _skeletonData.GetNode(nodePieceString);
            Rectangle imageRectangle = new Rectangle(Convert.ToInt32(targetRow[1]), Convert.ToInt32(targetRow[2]), Convert.ToInt32(targetRow[3]), Convert.ToInt32(targetRow[4]));
            float yPos = float.Parse(targetRow[5]);
            float offsetYPos = 0;

            // The offset is parsed by hand, with digits before '.' as the whole part and digits
            // after it as a fraction. For "-1.25", '-' sets the sign to -1, "1" is parsed at the
            // '.', and "25" adds 25 / 10^2 = 0.25, giving 1.25 * -1 = -1.25. A '-' anywhere in the
            // text makes the whole value negative.
            if (!string.IsNullOrEmpty(targetRow[6]))
            {
                string offsetAsStrPiece = targetRow[6];
                float currentSignMultitplier = 1;
                int currentFloatVal = 0;
                int currentDecimalVal = 0;
                bool isWhole = true;
                string currentValueAsString = "";

                try
                {

                    for (int j = 0; j < offsetAsStrPiece.Length; j++)
                    {
                        if (offsetAsStrPiece[j] == '-')
                        {
                            currentSignMultitplier = -1;
                        }
                        else if (offsetAsStrPiece[j] == '.')
                        {
                            //we have gotten to a decimal point. Switch over and store
                            offsetYPos = float.Parse(currentValueAsString);
                            isWhole = false;
                            currentValueAsString = "";
                        }
                        else
                        {
                            currentValueAsString += offsetAsStrPiece[j];
                        }
                    }

                    if (currentValueAsString.Length > 0)
                    {
                        if (isWhole)
                        {
                            offsetYPos = float.Parse(currentValueAsString);
                        }
                        else
                        {
                            offsetYPos += float.Parse(currentValueAsString) / (float)Math.Pow(10, currentValueAsString.Length);
                        }
                    }
                    offsetYPos *= currentSignMultitplier;
                }
                catch { }
            }

            string frameCountString = targetRow[7];
            int animFrames = 0;

            // When no node matches the name, animFrames stays 0 whatever column 7 holds.
            if (matchingNode != null)
            {
                if (frameCountString != "")
                {
                    animFrames = Convert.ToInt32(frameCountString);
                }
                else
                {
                    animFrames = matchingNode.animFrames;
                }
            }

            // The hand-parsed column 6 value becomes the X component of the position and column 5
            // becomes the Y component.
            _data.AddPiece(new CostumePiece(targetRow[0], nodePieceString, imageRectangle, new Vector2(offsetYPos, yPos), animFrames, 0));
        }

        return _data;
    }

}
}
