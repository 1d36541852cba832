/*
 * Places the difficulty buttons in a column on the screen's horizontal center. Each getter builds
 * a fresh configuration from the current center. The buttons sit 2.5 units apart, from 4.5 below
 * the center to 0.5 above it, and their delays rise by 0.1 from the lowest button.
 */
using Assets.Scripts.Common.Models;
using Assets.Scripts.Common.Services;

using UnityEngine;

namespace Assets.Scripts.Reload.Constants
{
    public static class ReloadButtonConfiguration
    {
        public static InitializationConfiguration Difficulty01
        {
            get
            {
                // The center is read inside the getter, so the position follows the current screen
                // each time the property is read.
                var center = ScreenService.GetCenter();
                var result = new InitializationConfiguration 
                { 
                    Position = new Vector3(center.x, center.y - 4.50F),
                    Delay = 0.2F, 
                    Prefab = ReloadButtonPrefabs.Difficulty01
                };
                
                return result;
            }
        }

        public static InitializationConfiguration Difficulty02
        {
            get
            {
                var center = ScreenService.GetCenter();
                var result = new InitializationConfiguration 
                { 
                    Position = new Vector3(center.x, center.y - 2.00F),
                    Delay = 0.3F, 
                    Prefab = ReloadButtonPrefabs.Difficulty02
                };
                
                return result;
            }
        }

        public static InitializationConfiguration Difficulty03
        {
            get
            {
                var center = ScreenService.GetCenter();
                var result = new InitializationConfiguration 
                { 
                    Position = new Vector3(center.x, center.y + 0.50F),
                    Delay = 0.4F, 
                    Prefab = ReloadButtonPrefabs.Difficulty03
                };
                
                return result;
            }
        }
    }
}
