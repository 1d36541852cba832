/*
 * XML-serializable record holding a difficulty, a point count and a creation time; its root
 * element is named GameDataModel rather than after the class.
 */
namespace Assets.Scripts.Common.Models
{
#region Imports
    using System;
    using System.Xml.Serialization;
#endregion

    [XmlRoot("GameDataModel")]
    public class GameStatisticItem
    {
        public GameStatisticItem()
        {
        }

        public int Difficulty { get; set; }

        public int Points { get; set; }

        public DateTime Created { get; set; }
    }
}
