/*
 * Wraps one float from the save and writes it back as the four bytes BitConverter gives, in the
 * machine's byte order.
 */
using System;
using System.IO;

namespace GJQTSaveEditor
{
    /// <summary>
    /// 存档中的Single
    /// </summary>
    class FloatInSave {
        private float _value;

        public FloatInSave(float value) {
            _value = value;
        }

        public void WriteStream(Stream s) {
            s.Write(BitConverter.GetBytes(_value), 0, 4);
        }

        public float ToFloat() {
            return _value;
        }
    }
}
