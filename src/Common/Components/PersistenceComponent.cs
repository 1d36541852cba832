/*
 * Keeps its game object alive across scene loads by flagging it in Awake.
 */
namespace Assets.Scripts.Common.Components
{
    using UnityEngine;

    public class PersistenceComponent : MonoBehaviour
    {
        public void Awake()
        {
            DontDestroyOnLoad(transform.gameObject);
        }
    }
}
