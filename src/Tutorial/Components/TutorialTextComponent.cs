/*
 * Shows the current tutorial message. Each frame it reads the message key from TutorialTextService
 * and localizes it, then writes it to the Text only when the localized string has changed.
 */
using Assets.Scripts.Common.Services;
using Assets.Scripts.Tutorial.Services;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Tutorial.Components
{
    public class TutorialTextComponent : MonoBehaviour
    {
        private string previousValue;
        private Text textComponent;

        public TutorialTextComponent()
        {
        }

        public void Start()
        {
            this.textComponent = GetComponent<Text>();
            // The label starts blank until the first non-empty key arrives.
            this.textComponent.text = string.Empty;
        }

        public void Update()
        {
            string value = TutorialTextService.Get();

            // A null or empty key leaves the previous message on screen instead of clearing it.
            if (string.IsNullOrEmpty(value))
            {
                return;
            }

            string localizedValue = LocalizationService.GetLocalizedText(value);

            // The comparison avoids assigning the same string to the Text every frame.
            if (this.previousValue == localizedValue)
            {
                return;
            }

            this.previousValue = localizedValue;
            this.textComponent.text = localizedValue;
        }
    }
}
