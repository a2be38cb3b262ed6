/*
 * Gives one environment twelve depth-set lists, all created up front, and files each element in
 * the slot found by casting its DepthSet to int, so that value must be below 12.
 */
using System.Collections.Generic;

namespace CampaignClicker.GameWindow.World.WorldData
{
    class ElementContainer
    {
       // environment ~      Depthset. ~ List of Elements
        public DepthSetColection[] DepthSetCollection;
        public ElementContainer()
        {
            DepthSetCollection = new DepthSetColection[12];
            for (int i = 0; i < DepthSetCollection.Length; i++)
            {
                DepthSetCollection[i] = new DepthSetColection();
            }
        }

        public void AddElement(ElementDataPack elementobject, DepthSet depthset)
        {
            DepthSetCollection[(int)depthset].AddElement(elementobject);;
        }
    }
}
