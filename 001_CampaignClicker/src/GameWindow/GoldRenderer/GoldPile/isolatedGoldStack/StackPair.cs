/*
 * Couples one stack's slot bookkeeping with its sprites at a fixed offset inside a pile.
 * TryToAddMoneyToThisStack asks IsolatedStackManager for the next slot and activates the matching
 * piece at the manager's current size. Drawing adds Location to the pile's screen position.
 */
using Microsoft.Xna.Framework;


namespace CampaignClicker.GameWindow.GoldRenderer.GoldPile.isolatedGoldStack
{
    class StackPair
    {

        GoldStackRendrerer stackrenderer;
        IsolatedStackManager isolatedstackmanager;

        public Vector2 Location;


        public StackPair(Vector2 _Location)
        {
            Location = _Location;


            stackrenderer = new GoldStackRendrerer();
            isolatedstackmanager = new IsolatedStackManager();
        }


        public void TryToAddMoneyToThisStack(long GoldToAdd)
        {
            Vector2 location = Vector2.Zero;

            TraingleStackPosition pos = isolatedstackmanager.AddGoldToStack(ref location);

            // A full stack returns None, so further gold adds no piece.
            if (pos != TraingleStackPosition.None)
            {
                stackrenderer.AddPiece(pos,location,isolatedstackmanager.SizeOfThisPiece);
            }

        }

        public void UpdateStackPair(float DeltaTime)
        {
            stackrenderer.UpdateGoldStackRendrerer(DeltaTime);
        }

        
        public void DrawStackPair(Vector2 LocationInScreenSpace)
        {

            stackrenderer.DrawGoldStackRendrerer(LocationInScreenSpace + Location);

        }

       

        public void SetPositionsOnRotate()
        {
            stackrenderer.SetPositionsOnRotate();
        }
    }
}
