using System;

namespace GalvoVio.Objects
{
    public class Longfiscator_V1
    {

        // this class needs to be MANUALLY saved and loaded.
        long ThisValue;
       
        string Che;
        public Longfiscator_V1(Random Rnd)
        {
          
         
        }

        public long GetValue(bool QuickGet)
        {
            return ThisValue;
        }

        /// <summary>
        /// tries to change the value
        /// </summary>
        /// <param name="AddOrRemoveThisMuch"> value to add or remove</param>
        /// <returns> returns false if the new value would overflow</returns>
        public bool TryToModifyValue(long AddOrRemoveThisMuch)
        {

               bool Out = true;

            // Only positive additions are checked. If the sum would wrap past long.MaxValue, false
            // is returned and the value is left unchanged.
            if (AddOrRemoveThisMuch > 0 && (ThisValue + AddOrRemoveThisMuch) < ThisValue)
            {
                Out = false;
            }

            if (Out)
            {
                ThisValue += AddOrRemoveThisMuch;
            }




            return Out;
        
          
        }


        /// <summary>
        /// Both fields use the key "l" and are read in the order they are written, so change Load
        /// and Save together.
        /// </summary>
        public void LoadLongfiscator_V1(Reader reader)
        {
            reader.ReadLong("l", ref ThisValue);
            reader.ReadString("l", ref Che);
        }


        public void SaveLongfiscator_V1(Writer writer)
        {
            writer.WriteLong("l", ThisValue);
            writer.WriteString("l", Che);
        }
           



    }
}
