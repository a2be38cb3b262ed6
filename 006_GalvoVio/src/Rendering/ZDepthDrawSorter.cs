/*
 * Keeps DrawOrder, a list of indices into a caller's GameObject list, ordered from highest to
 * lowest Z depth and built by inserting one index at a time. Stored indices are not adjusted when
 * entries are removed, so they match the objects only while the object list is unchanged.
 */
using System.Collections.Generic;

namespace GalvoVio.Rendering
{
    public class ZDepthDrawSorter
    {
        public List<int> DrawOrder;

        public ZDepthDrawSorter ()
        {
            DrawOrder = new List<int> ();
        }

        public void SortEntrierList_useBActiveToExcludeFromList (List<GameObject> gameobjects)
        {
            // Rebuilds the order from scratch, inserting each index of the list in turn.
            DrawOrder = new List<int> ();

            for (int i = 0; i < gameobjects.Count; i++) {
                AddNewEntryToList (i, gameobjects);
            }
        }

        public void AddNewEntryToList (int IndexOfNewEntry, List<GameObject> gameobjects)
        {
            if (DrawOrder.Count == 0) {
                DrawOrder.Add (IndexOfNewEntry);
                return;
            }

            bool isAdded = false;

            for (int SearchIndex = 0; SearchIndex < DrawOrder.Count; SearchIndex++) {
                // The new index goes before the first entry with a smaller depth, so equal depths
                // go after existing ones. With depths [5,2], a new 3 lands at position 1, giving
                // [5,3,2]. isAdded stops further inserts as the loop runs on over the longer list.
                if (!isAdded && (gameobjects [IndexOfNewEntry].GetZDepth () > gameobjects [DrawOrder [SearchIndex]].GetZDepth ())) {
                    DrawOrder.Insert (SearchIndex, IndexOfNewEntry);
                    isAdded = true;
                }
            }

            if (!isAdded) {
                if (gameobjects [IndexOfNewEntry].GetZDepth () > gameobjects [DrawOrder [DrawOrder.Count - 1]].GetZDepth ()) {
                    DrawOrder.Insert (DrawOrder.Count - 1, IndexOfNewEntry);
                    isAdded = true;
                } else {
                    DrawOrder.Add (IndexOfNewEntry);
                }
            }
        }

        public void RemoveEntryFromListByZDepthListIndex(int IndexToRemove)
        {
            DrawOrder.RemoveAt (IndexToRemove);
        }

        public void RemoveEntryFromList (int IndexOfNewEntryToFindAndRemove)
        {
            bool removed = false;

            // Searches from the end and removes only the last entry holding that value.
            for (int i = DrawOrder.Count - 1; i > -1; i--) {
                if (!removed && DrawOrder [i] == IndexOfNewEntryToFindAndRemove) {
                    DrawOrder.RemoveAt (i);
                    removed = true;
                }
            }
        }
    }

}
