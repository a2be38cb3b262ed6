/*
 * Loads Data/Quotes.csv into the player's tweet container. Row 0 is a header, and each field's
 * column is found by its name, so columns can be in any order. Every later row that has text is
 * filtered by its Offensive rating, using the platform and the player's days completed. A kept row
 * goes to the speaking candidate's pool, or, for Audience rows, to the audience pool of the
 * candidate named in ForCandidate. FinishedLoadingCSV runs once after all rows.
 */
using System;
using GalvoVio.FileInOut;

namespace CampaignClicker.GameWindow.Characters.King
{
	internal class KingDialogueReader
	{
		internal static void SetUpKingDialogueReader(Player player)
		{
			int DaysCompleted = player.stats.GetDaysCompleted (true);

			CSVFileReader reader = new CSVFileReader ();
			reader.Read ("Data/Quotes.csv");

			int TextColumn = -1;
			int PersonColumn = -1;
			int IDColumn = -1;
			int OffensiveColumn = -1;
			int ProMyselfColumn = -1;
			int ForCandidateColumn = -1;

			//Quote source can be other candidate OR Me

			for (int i = 0; i < reader.GetColumnCount (); i++)
			{
				// Header text must match exactly; any column with an unknown header is ignored.
				if (reader.GetCell (0, i) == "Person")
					PersonColumn = i;
				else if (reader.GetCell (0, i) == "Text")
					TextColumn = i;
				else if (reader.GetCell (0, i) == "ID")
					IDColumn = i;
				else if (reader.GetCell (0, i) == "Offensive")
					OffensiveColumn = i;
				else if (reader.GetCell (0, i) == "ProMyself")
					ProMyselfColumn = i;
				else if (reader.GetCell (0, i) == "ForCandidate")
					ForCandidateColumn = i;
			}

			int DaysComplete = player.stats.GetDaysCompleted (false);

			int Rows = reader.GetRowCount ();

			for (int r = 1; r < reader.GetRowCount (); r++)
			{
				// Rows with empty text are skipped without being added anywhere.
				if (reader.GetCell (r, TextColumn) != "")
				{
					Candidate Person = KingData.getstringtoCandidate (reader.GetCell (r, PersonColumn));

					// Support starts as Neutral. "Y" in ProMyself keeps it Neutral, and only "N"
					// marks the quote as unflattering.
					QUoteSupport ThisQuoteSupport = QUoteSupport.Neutral;


					if (reader.GetCell (r, ProMyselfColumn) == "Y")
					{
					} else if (reader.GetCell (r, ProMyselfColumn) == "N")
					{
						ThisQuoteSupport = QUoteSupport.MakesThisCandidateLookNotSoGreat;
					}

					// Offensive must be an integer; Convert.ToInt32 throws FormatException on
					// non-numeric text.
					int OffensiveValue = System.Convert.ToInt32 (reader.GetCell (r, OffensiveColumn));

					bool AddThisQuote = false;
					// On iOS, ratings 0-1 pass, but only 0 before day 3. On Android, ratings 0-2
					// pass, but 1 is left out before day 3. Elsewhere anything below 6 passes. For
					// example, a rating of 1 on day 2 is kept only on other platforms.
					if (GalvoVio.Flags.PlatformIsIOS == true)
					{
						if (OffensiveValue < 2)
						{
							if (DaysCompleted < 3)
							{
								if (OffensiveValue < 1)
								{
									AddThisQuote = true;
								}
							} else {
								AddThisQuote = true;
							}
						} 
					}else if (GalvoVio.Flags.PlatformIsAndroid == true)
					{
						if (OffensiveValue < 3)
						{
							if (DaysCompleted < 3)
							{
								//Exclude 1
								if (OffensiveValue == 0 || OffensiveValue == 2)
								{
									AddThisQuote = true;
								}
							} else {
								AddThisQuote = true;
							}
						}
					} else {
						if (OffensiveValue < 6)
						{
							AddThisQuote = true;
						}
					}

					if (AddThisQuote == true)
					{
					DialogueEntry tempentry = new DialogueEntry (reader.GetCell (r, TextColumn), reader.GetCell (r, IDColumn),ThisQuoteSupport);

					    // Audience rows use ForCandidate to choose whose audience pool gets them;
					    // every other row goes to the pool of its Person.
					    if (Person != Candidate.Audience)
					    {
					        player.tweetcontainer.AddTweetFromCSV(tempentry,Person);
					    } else {
							Candidate AudienceCandiate = KingData.getstringtoCandidate (reader.GetCell (r, ForCandidateColumn));

							player.tweetcontainer.AddAudienceTweetFromCSV(tempentry,AudienceCandiate);
					    }
					}
				}
			}

			// Runs even if no row passed the filter.
			player.tweetcontainer.FinishedLoadingCSV ();
		}
	}
}
