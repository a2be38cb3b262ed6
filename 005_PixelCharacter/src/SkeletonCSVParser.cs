/*
 * Builds a SkeletonData from a CSV table, with one node for each row after row 0, and links each
 * node to its parents once every row has been added.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using GalvoVio.FileInOut;

namespace PixelCharacter
{
	public class SkeletonCSVParser
	{
		public static SkeletonData ParseSkeletonData(CSVFileReader _reader, Random rnd)
		{
			SkeletonData skelData = new SkeletonData();

			for (int i = 1; i < _reader.GetRowCount(); i++)
			{
				List<string> row;
				_reader.GetRow(i, out row);

				List<char> specialChars = new List<char>();
				string pieceType = row[_reader.GetColumnIndexFromName("PieceType")];

				// A '#' is removed from the type name and kept as a special character on the node.
				if (pieceType.Contains('#'))
				{
					specialChars.Add('#');
					pieceType = pieceType.Replace("#", "");
				}

				bool isRoot = false;
				// Only the exact text T makes a root; any other value, including a lower-case t,
				// does not.
				if (row[_reader.GetColumnIndexFromName("Root")] == "T")
					isRoot = true;
				else
					isRoot = false;

				int numOfAnimFrames = Convert.ToInt32(row[_reader.GetColumnIndexFromName("BaseNumberOfAnimationFrames")]);

				//get all children after the base number of animation frames
				int columnIndexChildren = _reader.GetColumnIndexFromName("Children");

				// Children run from the Children column to the last populated cell: with Children
				// at column 3 and 6 populated cells, columns 3, 4 and 5 are read.
				int numOfchildren = _reader.GetNumberOfPopulatedCellsInRow(i);
				numOfchildren -= columnIndexChildren;

				int columnEnd = columnIndexChildren + numOfchildren;

				List<string> children = new List<string>();

				for (int j = columnIndexChildren; j < columnEnd; j++)
				{
					children.Add(row[j]);
				}

				//get tag
				string tag = string.Empty;
				int tagIndex = _reader.GetColumnIndexFromName("Tag");
				// -1 means there is no Tag column, so the tag stays empty.
				if (-1 != tagIndex)
				{
					tag = row[tagIndex];
				}

				skelData.AddToSkeleton(pieceType, isRoot, numOfAnimFrames, children, rnd, specialChars, tag);
			}
			// Runs only after all rows are in, because a child's own row can come after its
			// parent's row.
			skelData.PopulateParents();
			return skelData;
		}
	}
}
