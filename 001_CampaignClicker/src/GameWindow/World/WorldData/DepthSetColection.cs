/*
 * Holds one depth set's elements in insertion order, the order whose index CheckThisPieceForReveal
 * and CheckThisPieceForRemove use.
 */
using System.Collections.Generic;

namespace CampaignClicker.GameWindow.World.WorldData
{
    class DepthSetColection
    {
        public List<ElementDataPack> elementobjects;
        public DepthSetColection()
        {
            elementobjects = new List<ElementDataPack>();
        }

        public void AddElement(ElementDataPack elementobject)
        {
            elementobjects.Add(elementobject);
        }
    }
}
