/*
 * XML-serializable list written as an Items element with one GameStatisticItem child per entry;
 * the constructor starts an empty list so Items is not null after construction.
 */
namespace Assets.Scripts.Common.Models
{
    #region Imports

    using System.Collections.Generic;
    using System.Xml.Serialization;

    #endregion

    [XmlRoot("GameStatisticList")]
    public class GameStatisticList
    {
        public GameStatisticList()
        {
            this.Items = new List<GameStatisticItem>();
        }

        [XmlArray("Items")]
        [XmlArrayItem("GameStatisticItem")]
        public List<GameStatisticItem> Items { get; set; }
    }
}
