using UnityEngine;
using UnityEngine.UI;

using Assets.Scripts.Common.Services;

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
            var text = "Reload.SelectDifficulty";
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
