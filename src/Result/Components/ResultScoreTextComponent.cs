/*
 * Writes the finished level's score into the sibling Text once in Start. The label is not
 * refreshed afterwards.
 */
using Assets.Scripts.Level.Services;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Result.Components
{
    public class ResultScoreTextComponent : MonoBehaviour
    {
        private Text textComponent;

        public ResultScoreTextComponent()
        {
        }

        public void Start()
        {
            int value = LevelStatsService.GetScore();

            this.textComponent = this.GetComponent<Text>();
            this.textComponent.text = value.ToString();
        }
    }
}
