/*
 * Shows the three difficulty reload buttons, one after another, by handing each configuration to
 * the one-argument Show inherited from AbstractInitializerService.
 */
using Assets.Scripts.Common.Services;
using Assets.Scripts.Reload.Constants;

namespace Assets.Scripts.Reload.Services
{
    public class ReloadButtonInitializerService : AbstractInitializerService
    {
        /// <summary>
        /// Shows the difficulty buttons.
        /// </summary>
        public static void Show()
        {
            // Order is 01, 02, 03.
            Show(ReloadButtonConfiguration.Difficulty01);
            Show(ReloadButtonConfiguration.Difficulty02);
            Show(ReloadButtonConfiguration.Difficulty03);
        }
    }
}
