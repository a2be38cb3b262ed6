/*
 * Keeps one completion flag per tutorial and saves them as a count followed by each flag, reading
 * them back in the same order.
 */
namespace CampaignClicker.PlayerDir
{
    class TutiorialStatus
    {

        public bool[] TutorialsComplete;

        public TutiorialStatus( )
        {
            TutorialsComplete = new bool[1];
        }

        public void SaveTutorialsComplete(GalvoVio.Writer writer)
        {
            writer.WriteInt("t", TutorialsComplete.Length);
            for (int p = 0; p < TutorialsComplete.Length; p++)
            {
                writer.WriteBool("t", TutorialsComplete[p]);
            }

        }

        public void LoadTutorialsComplete(GalvoVio.Reader reader)
        {
            int temp = 0;

            reader.ReadInt("t", ref temp);

            // The array only grows to fit a larger saved count; a smaller count leaves the later
            // flags as they were.
            if (temp > TutorialsComplete.Length)
            {
                TutorialsComplete = new bool[temp];
            }
            for (int p = 0; p < temp; p++)
            {
                reader.ReadBool("t", ref TutorialsComplete[p]);
            }



        }


    }
}
