/*
 * Writes the finished level's spawn count into the sibling Text once in Start. The label is not
 * refreshed afterwards.
 */
using Assets.Scripts.Level.Services;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Result.Components
{
    public class ResultSpawnsTextComponent : MonoBehaviour
    {
        private Text textComponent;

        public ResultSpawnsTextComponent()
        {
        }

        public void Start()
        {
            int value = LevelStatsService.GetSpawns();

            this.textComponent = this.GetComponent<Text>();
            this.textComponent.text = value.ToString();
        }
    }
}
