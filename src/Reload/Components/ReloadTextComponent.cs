/*
 * Shows the localized difficulty prompt on the attached UI Text. Start clears the label, and
 * Update localizes the same key on every frame. The label is written only when the localized
 * string changes, so a changed localization appears on the next frame without rewriting the text
 * every frame.
 */
using UnityEngine;
using UnityEngine.UI;

using Assets.Scripts.Common.Services;
using Assets.Scripts.Reload.Constants;

namespace Assets.Scripts.Reload.Components
{
    public class ReloadTextComponent : MonoBehaviour
    {
        private string previousValue;

        private Text textComponent;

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
            var result = LocalizationService.GetLocalizedText(ReloadTexts.SelectDifficulty);
            if (this.previousValue == result)
            {
                return;
            }

            this.previousValue = result;
            this.textComponent.text = result;
        }
    }
}
