/*
 * Shows a level number in a UI Text and rewrites the string only when the value changes. The
 * number is chosen by TextType; at present only the current score comes from the stats service.
 */
using Assets.Scripts.Common.Extensions;
using Assets.Scripts.Level.Enumerations;
using Assets.Scripts.Level.Services;
using UnityEngine;

namespace Assets.Scripts.Level.Components
{
    public class LevelTextComponent : MonoBehaviour
    {
        public LevelTextType TextType;

        private UnityEngine.UI.Text textComponent;

        /// <summary>
        /// Sentinel value that no score is expected to equal, so the first Update always writes the
        /// text.
        /// </summary>
        private int previousValue = -999;

        /// <summary>
        /// Start.
        /// </summary>
        public void Start()
        {
            this.textComponent = this.GetComponent<UnityEngine.UI.Text>();

            // Shows 0 until the first Update writes the real value.
            this.textComponent.text = "0";
        }

        /// <summary>
        /// Update.
        /// </summary>
        public void Update ()
        {
            var value = this.GetValue();

            // Skips the string allocation and UI rebuild when the value is unchanged.
            if (previousValue == value)
            {
                return;
            }

            this.previousValue = value;

            this.textComponent.text = value.ToString();
        }

        /// <summary>
        /// Undefined, and any type the switch does not list, show 0.
        /// </summary>
        private int GetValue()
        {
            switch (this.TextType)
            {
                case LevelTextType.Undefined:
                    return 0;
                case LevelTextType.CurrentScore:
                    return LevelStatsService.GetScore();
            }

            return 0;
        }
    }
}
