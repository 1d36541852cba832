/*
 * Writes the client version into the Text on the same object. The Text is fetched in Awake, which
 * Unity runs before Start, so it is set when Start uses it.
 */
using Assets.Scripts.Common.Services;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Menu.Components
{
    public class MenuVersionComponent : MonoBehaviour
    {
        private Text textComponent;

        #region Events

        public void Awake()
        {
            textComponent = GetComponent<Text>();
        }

        public void Start()
        {
            String version = ClientIdentityService.GetClientVersion();
            textComponent.text = version;
        }

        #endregion
    }
}
