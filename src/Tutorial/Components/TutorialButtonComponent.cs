/*
 * Tutorial play button. Touch start adds a ShrinkComponent if the object has none, and touch end
 * loads the level scene directly.
 */
using Assets.Scripts.Common.Components;
using Assets.Scripts.Common.Constants;
using UnityEngine.SceneManagement;

namespace Assets.Scripts.Tutorial.Components
{
    public class TutorialButtonComponent : AbstractButtonComponent
    {
        public TutorialButtonComponent()
        {
        }

        protected override void HandleOnTouchStart()
        {
            if (gameObject.GetComponent<ShrinkComponent>() == null)
            {
                gameObject.AddComponent<ShrinkComponent>();
            }
        }

        protected override void HandleOnTouchEnd()
        {
            SceneManager.LoadScene(Scenes.LevelScene);
        }
    }
}
