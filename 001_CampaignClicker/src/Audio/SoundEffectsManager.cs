/*
 * Plays short sounds. Each type's SoundEffect is made lazily on first play as 0.1 seconds of
 * silence. Every play creates a new instance kept in Playing, and CleanSoundEffects disposes and
 * drops stopped ones, so it must keep being called or the list grows. UpdateSHower paces coin
 * sounds with a countdown.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

namespace CampaignClicker.Audio
{
    class SoundEffectsManager
    {
        internal static float SFXVolume = 1f;

        static SoundEffect[] Effects = new SoundEffect[(int)SoundEffectType.Count];
        static List<SoundEffectInstance> Playing = new List<SoundEffectInstance>();
        static float ShowerTimer;

        /// <summary>
        /// The sounds and songs are silent placeholders: 16 bit mono silence of this length
        /// </summary>
        internal static SoundEffect GetSilence(float Seconds)
        {
            // At 22050 samples a second and 2 bytes a sample, 0.1 seconds gives 2205 samples, or
            // 4410 bytes.
            return new SoundEffect(new byte[(int)(22050 * Seconds) * 2], 22050, AudioChannels.Mono);
        }

        internal static void PlaySpecificSound(SoundEffectType soundeffecttype)
        {
            if (Effects[(int)soundeffecttype] == null)
            {
                Effects[(int)soundeffecttype] = GetSilence(0.1f);
            }
            SoundEffectInstance instance = Effects[(int)soundeffecttype].CreateInstance();
            instance.Volume = MathHelper.Clamp(SFXVolume, 0, 1);
            instance.Play();
            Playing.Add(instance);
        }

        /// <summary>
        /// While the vote shower is held down coins keep chinking, faster when the eagle is out
        /// </summary>
        internal static void UpdateSHower(float DeltaTime, bool Restart, bool EagleActive)
        {
            // Restart zeroes the timer so a coin plays on this very call. With the eagle out the
            // 0.05 s gap at DeltaTime 0.016 gives a coin about every fourth frame.
            ShowerTimer = Restart ? 0 : ShowerTimer - DeltaTime;
            if (ShowerTimer <= 0)
            {
                ShowerTimer = EagleActive ? 0.05f : 0.1f;
                PlaySpecificSound(SoundEffectType.CoinSpawn);
            }
        }

        internal static void CleanSoundEffects(float DeltaTime)
        {
            // Walking backwards keeps RemoveAt from skipping the next instance.
            for (int i = Playing.Count - 1; i >= 0; i--)
            {
                if (Playing[i].State == SoundState.Stopped)
                {
                    Playing[i].Dispose();
                    Playing.RemoveAt(i);
                }
            }
        }
    }
}
