/*
 * Holds a GUID id prefixed with "CAC", saved and loaded as a single string.
 */
using System;

namespace CampaignClicker.PlayerDir
{
    class SigningData
    {
        /// <summary>
        /// Fresh for each instance until LoadSigningData replaces it.
        /// </summary>
        public string CAC_UID = "CAC" + System.Guid.NewGuid().ToString();

        public SigningData()
        {
        }

        public void SaveSigningData(GalvoVio.Writer writer)
        {
            writer.WriteString("s", CAC_UID);
        }

        public void LoadSigningData(GalvoVio.Reader reader)
        {
            reader.ReadString("s", ref CAC_UID);
        }
    }
}
