// Stand-in for the Android device: AndroidJavaClass and AndroidJavaObject answer the calls that AndroidApiService makes.
namespace UnityEngine
{
    using System.Collections.Generic;

    /// <summary>
    /// A pretend Java object. The activity's package and its version come from the player settings.
    /// </summary>
    public class AndroidJavaObject
    {
        private readonly string className;
        internal readonly Dictionary<string, object> fields = new Dictionary<string, object>();

        internal AndroidJavaObject(string className)
        {
            this.className = className;
        }

        public T Call<T>(string methodName, params object[] args)
        {
            object result = null;

            switch (this.className + "." + methodName)
            {
                case "android.app.Activity.getPackageManager":
                    result = new AndroidJavaObject("android.content.pm.PackageManager");
                    break;

                case "android.app.Activity.getPackageName":
                    result = Application.identifier;
                    break;

                case "android.content.pm.PackageManager.getPackageInfo":
                    if ((string)args[0] == Application.identifier)
                    {
                        var packageInfo = new AndroidJavaObject("android.content.pm.PackageInfo");
                        packageInfo.fields["versionName"] = Application.version;
                        result = packageInfo;
                    }

                    break;
            }

            return (T)result;
        }

        public T Get<T>(string fieldName)
        {
            object value;
            return this.fields.TryGetValue(fieldName, out value) ? (T)value : default(T);
        }

        /// <summary>
        /// No Java reference is held here, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
            : base(className)
        {
            if (className == "com.unity3d.player.UnityPlayer")
            {
                this.fields["currentActivity"] = new AndroidJavaObject("android.app.Activity");
            }
        }

        public T GetStatic<T>(string fieldName)
        {
            return this.Get<T>(fieldName);
        }
    }
}
