namespace Assets.Scripts.Common.Services
{
    using System;
    using Constants;
    using UnityEngine;

    /// <summary>
    /// Supplies a per-install user code and the client version. GetUserCode creates a random GUID
    /// on first use, stores it in PlayerPrefs and afterwards returns the stored value.
    /// </summary>
    public class ClientIdentityService
    {
        private const string UserCodeKey = "UserCode";

        public ClientIdentityService()
        {
        }

        public static Guid GetUserCode()
        {
            var exists = PlayerPrefs.HasKey(UserCodeKey);
            if (exists == false)
            {
                var userCode = Guid.NewGuid();
                PlayerPrefs.SetString(UserCodeKey, userCode.ToString());
            }

            // A stored string that is not a valid GUID makes this constructor throw
            // FormatException.
            var returned = new Guid(PlayerPrefs.GetString(UserCodeKey));
            return returned;
        }

        public static string GetClientVersion()
        {
            return BundleVersion.Version;
        }
    }
}
