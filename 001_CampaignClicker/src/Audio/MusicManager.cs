/*
 * Keeps one song instance at a time. playsong stops and disposes the previous one, then builds a
 * new instance from a silent SoundEffect made once and reused. UpdateMusic raises FadeIn by 0.5
 * per second, so a fade from silence reaches full volume after two seconds. Once a non-looping
 * instance stops, CurrentSong returns to None. IsPlayingOnce lets the random playlist wait for a
 * song played once.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;

namespace CampaignClicker.Audio
{
    class MusicManager
    {
        internal static float MusicVol = 1f;

        internal static SongTitle CurrentSong = SongTitle.None;

        static SoundEffect Silence;
        static SoundEffectInstance Song;
        static float FadeIn = 1;

        /// <summary>
        /// Starts a song (a silent placeholder) at the music volume, fading in from silence if asked
        /// </summary>
        internal static void playsong(SongTitle songtitle, ref ContentManager content, bool Loop, bool FadeInFromSilence)
        {
            if (Song != null)
            {
                Song.Stop();
                Song.Dispose();
            }
            if (Silence == null)
            {
                // Created on first use only; every later song shares this one-second sound.
                Silence = SoundEffectsManager.GetSilence(1f);
            }
            CurrentSong = songtitle;
            FadeIn = FadeInFromSilence ? 0 : 1;
            Song = Silence.CreateInstance();
            Song.IsLooped = Loop;
            // The clamp keeps the volume within 0 to 1 even if MusicVol is set above 1.
            Song.Volume = MathHelper.Clamp(MusicVol * FadeIn, 0, 1);
            Song.Play();
        }

        internal static bool IsPlayingOnce()
        {
            return Song != null && Song.State != SoundState.Stopped && !Song.IsLooped;
        }

        internal static void UpdateMusic(float DeltaTime, ref ContentManager content)
        {
            if (Song == null)
            {
                return;
            }
            // At DeltaTime 0.016 FadeIn grows by 0.008 a frame, capped at 1.
            FadeIn = Math.Min(1, FadeIn + DeltaTime * 0.5f);
            Song.Volume = MathHelper.Clamp(MusicVol * FadeIn, 0, 1);
            if (Song.State == SoundState.Stopped)
            {
                // Only a song that has ended lands here, since a looped one never stops by itself.
                CurrentSong = SongTitle.None;
            }
        }
    }
}
