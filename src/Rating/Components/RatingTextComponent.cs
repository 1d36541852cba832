/*
 * Shows the current rating prompt on the attached UI Text. Each frame it reads the key held by
 * RatingTextService, localizes it, and writes the label only when the localized string differs
 * from the last one written.
 */
using UnityEngine;
using UnityEngine.UI;

using Assets.Scripts.Common.Services;
using Assets.Scripts.Rating.Services;

namespace Assets.Scripts.Rating.Components
{
    public class RatingTextComponent : MonoBehaviour
    {
        string previousValue;

        Text textComponent;

        /// <summary>
        /// Start this instance.
        /// </summary>
        public void Start()
        {
            this.textComponent = this.GetComponent<Text>();
            this.textComponent.text = string.Empty;
        }

        /// <summary>
        /// Update this instance.
        /// </summary>
        public void Update()
        {
            var text = RatingTextService.Get();
            // A null or empty key leaves the label unchanged, so it stays blank after Start until
            // a key is set.
            if (string.IsNullOrEmpty(text))
            {
                return;
            }

            var result = LocalizationService.GetLocalizedText(text);
            if (this.previousValue == result)
            {
                return;
            }

            this.previousValue = result;
            this.textComponent.text = result;
        }
    }
}
