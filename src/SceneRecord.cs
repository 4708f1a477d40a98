/*
 * Describes one known scene by tag, grand-scene tag, name and category plus preset positions;
 * MainForm filters these records to fill its scene and position lists.
 */
namespace GJQTSaveEditor
{
    /// <summary>
    /// 一个已知的场景
    /// </summary>
    class SceneRecord {
        public string Tag { get; private set; }
        public string GrandTag { get; private set; }
        public string Name { get; private set; }
        public string Category { get; private set; }
        /// <summary>
        /// 预设的位置；构造时传入null则为空
        /// </summary>
        public Vector3[] Presets { get; private set; }

        /// <summary>
        /// Called with no presets, params passes an empty array, so Presets is never null.
        /// </summary>
        public SceneRecord(string tag, string grandTag, string name, string category, params Vector3[] presets) {
            Tag = tag;
            GrandTag = grandTag;
            Name = name;
            Category = category;
            Presets = presets ?? new Vector3[0];
        }

        /// <summary>
        /// Text shown in the scene list; tag T1 with name A gives "T1 - A".
        /// </summary>
        public override string ToString() {
            return Tag + " - " + Name;
        }
    }
}
