/*
 * Holds a preset position as three float coordinates plus a label; the constructor sets all four
 * once, and ToString returns only the label, so a list shows that text.
 */
namespace GJQTSaveEditor
{
    /// <summary>
    /// 带名称的预设坐标
    /// </summary>
    class Vector3 {
        public float X { get; private set; }
        public float Y { get; private set; }
        public float Z { get; private set; }
        public string Label { get; private set; }

        public Vector3(float x, float y, float z, string label) {
            X = x;
            Y = y;
            Z = z;
            Label = label;
        }

        public override string ToString() {
            return Label;
        }
    }
}
