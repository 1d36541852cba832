/*
 * Writes the finished level's swap count into the sibling Text once in Start. The label is not
 * refreshed afterwards.
 */
using Assets.Scripts.Level.Services;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Result.Components
{
    public class ResultSwapsTextComponent : MonoBehaviour
    {
        private Text textComponent;

        public ResultSwapsTextComponent()
        {
        }

        public void Start()
        {
            int value = LevelStatsService.GetSwaps();

            this.textComponent = this.GetComponent<Text>();
            this.textComponent.text = value.ToString();
        }
    }
}
