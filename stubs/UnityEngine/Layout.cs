// Stand-in for Unity's scene and prefab assets: it reads the JSON layouts in Scenes/ and Resources/.
namespace UnityEngine
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text.Json;
    using System.Text.Json.Serialization;

    /// <summary>
    /// An object in a layout has a name, a tag, a position, a scale and its components, each given by its
    /// type's name and its field values. A prefab's name is its file's name.
    /// </summary>
    internal static class Layout
    {
        private static readonly JsonSerializerOptions Options = new JsonSerializerOptions { Converters = { new JsonStringEnumConverter() } };
        private static readonly Dictionary<string, Type> Types = new Dictionary<string, Type>();
        private static JsonElement? settings;

        internal static void LoadScene(string scene)
        {
            var made = new List<GameObject>();
            foreach (var element in Read(Path.Combine("Scenes", scene + ".json")).EnumerateArray())
            {
                made.Add(Make(element, element.GetProperty("name").GetString(), true));
            }

            foreach (var component in made.SelectMany(o => o.components).ToList())
            {
                Host.Wake(component);
            }
        }

        internal static GameObject LoadPrefab(string path)
        {
            var file = Path.Combine("Resources", path + ".json");
            if (File.Exists(Path.Combine(AppContext.BaseDirectory, file)) == false)
            {
                return null;
            }

            return Make(Read(file), Path.GetFileName(path), false);
        }

        internal static string GetSetting(string name)
        {
            if (settings == null)
            {
                settings = Read(Path.Combine("Scenes", "PlayerSettings.json"));
            }

            return settings.Value.GetProperty(name).GetString();
        }

        private static JsonElement Read(string file)
        {
            using (var document = JsonDocument.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, file))))
            {
                return document.RootElement.Clone();
            }
        }

        private static GameObject Make(JsonElement element, string name, bool isLive)
        {
            var gameObject = new GameObject(name, isLive);
            JsonElement value;

            if (element.TryGetProperty("tag", out value))
            {
                gameObject.tag = value.GetString();
            }

            if (element.TryGetProperty("position", out value))
            {
                gameObject.transform.position = ToVector(value);
            }

            if (element.TryGetProperty("scale", out value))
            {
                gameObject.transform.localScale = ToVector(value);
            }

            foreach (var entry in element.GetProperty("components").EnumerateObject())
            {
                var type = FindType(entry.Name);
                var component = (Component)Activator.CreateInstance(type, true);

                foreach (var field in entry.Value.EnumerateObject())
                {
                    // GetField finds only public fields, so a field that is not public gives null
                    // here and SetValue throws; Unity also fills private fields marked
                    // SerializeField.
                    var info = type.GetField(field.Name);
                    info.SetValue(component, field.Value.Deserialize(info.FieldType, Options));
                }

                gameObject.Attach(component);
            }

            return gameObject;
        }

        private static Vector3 ToVector(JsonElement value)
        {
            var items = value.EnumerateArray().Select(o => o.GetSingle()).ToArray();
            return new Vector3(items[0], items[1], items.Length > 2 ? items[2] : 0f);
        }

        /// <summary>
        /// Finds a component type by its name in the engine or in the game's assembly.
        /// </summary>
        private static Type FindType(string name)
        {
            if (Types.Count == 0)
            {
                var types = typeof(Component).Assembly.GetTypes().Concat(Assembly.Load("Assembly-CSharp").GetTypes());
                foreach (var type in types.Where(o => typeof(Component).IsAssignableFrom(o)))
                {
                    Types[type.Name] = type;
                }
            }

            // A component name that is not known throws KeyNotFoundException here, where Unity
            // still loads the object and warns of a missing script.
            return Types[name];
        }
    }
}
