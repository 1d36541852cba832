/*
 * Holds the level data fields that LevelDataService writes into its request body.
 */
using System;

namespace Assets.Scripts.Level.Models
{
    public class LevelDataModel
    {
        public Guid UserCode { get; set; }
        public Guid SessionCode { get; set; }
        public string ClientVersion { get; set; }

        /// <summary>
        /// Counters; the data service writes each of them as a quoted string.
        /// </summary>
        public int Difficulty { get; set; }
        public int Spawns { get; set; }
        public int Swaps { get; set; }
        public int Points { get; set; }
    }
}
