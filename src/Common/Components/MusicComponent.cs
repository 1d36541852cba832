using Assets.Scripts.Common.Services;

namespace Assets.Scripts.Common.Components
{
    using UnityEngine;

    /// <summary>
    /// Plays the AudioSource on the same object and keeps it in step with the music setting by
    /// polling PlayerSettingsService every frame. When music is disabled it stops playback; when
    /// enabled it restarts playback whenever the source is not playing. Without an AudioSource the
    /// component does nothing.
    /// </summary>
    public class MusicComponent : MonoBehaviour
    {
        private AudioSource audioSource;

        public void Awake()
        {
            this.audioSource = this.GetComponent<AudioSource>();
        }

        public void Start()
        {
            if (this.audioSource == null)
            {
                return;
            }

            this.audioSource.Play();
        }

        public void Update()
        {
            if (this.audioSource == null)
            {
                return;
            }

            if (PlayerSettingsService.IsMusicEnabled() == false)
            {
                this.audioSource.Stop();
            }
            else
            {
                // This also restarts a clip that has finished on its own.
                if (this.audioSource.isPlaying == false)
                {
                    this.audioSource.Play();
                }
            }
        }
    }
}
