/*
 * Shows the best score stored for the difficulty just played. The value is read once in Start, so
 * later changes are not reflected on the label.
 */
using Assets.Scripts.Common.Services;
using Assets.Scripts.Level.Services;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Result.Components
{
    public class ResultScoreMaxTextComponent : MonoBehaviour
    {
        private Text textComponent;

        public ResultScoreMaxTextComponent()
        {
        }

        public void Start()
        {
            int difficulty = LevelStatsService.GetDifficulty();
            int value = GameStatisticService.GetMaxPoints(difficulty);

            this.textComponent = this.GetComponent<Text>();
            this.textComponent.text = value.ToString();
        }
    }
}
