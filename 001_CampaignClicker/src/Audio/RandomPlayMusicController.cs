namespace CampaignClicker.Audio
{
    /// <summary>
    /// During the campaign plays the songs one after another in random order, with a short gap between them
    /// </summary>
    class RandomPlayMusicController
    {
        static bool Active;
        static float GapTimer;
        static SongTitle[] Playlist = { SongTitle.CampaignOrchestra01, SongTitle.FreedomFighters, SongTitle.GameMaster_Eagle,
            SongTitle.GameMaster_StandUp_Acoustic, SongTitle.GameMaster_StandUp_MetalV };

        internal static void ActivateRandomPlay(bool Deactivate, bool PlayNow)
        {
            Active = !Deactivate;
            // With PlayNow the next update starts a song; otherwise it starts after the 3 s gap.
            GapTimer = PlayNow ? 0 : 3f;
        }

        /// <summary>
        /// A looping song (the title theme) gives way to the playlist; one played once is let finish
        /// </summary>
        internal static void UpdateRandomPlayMusicController(float DeltaTime, bool GameIsActive)
        {
            if (!Active || !GameIsActive || MusicManager.IsPlayingOnce())
            {
                return;
            }
            // The gap counts down only while no one-off song plays. A new song therefore starts 3
            // s after the last one ended.
            GapTimer -= DeltaTime;
            if (GapTimer <= 0)
            {
                GapTimer = 3f;
                // Songs are picked at random, so the same song can come twice in a row.
                MusicManager.playsong(Playlist[Game1.Rnd.Next(Playlist.Length)], ref Game1.MusicMngr, false, true);
            }
        }
    }
}
