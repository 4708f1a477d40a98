/*
 * Wraps one Int32 from the save and writes it back as the four bytes BitConverter gives, in the
 * machine's byte order.
 */
using System;
using System.IO;

namespace GJQTSaveEditor
{
    /// <summary>
    /// 存档中的Int32
    /// </summary>
    class IntInSave {
        private int _value;

        public IntInSave(int value) {
            _value = value;
        }

        public void WriteStream(Stream s) {
            s.Write(BitConverter.GetBytes(_value), 0, 4);
        }

        public int ToInteger() {
            return _value;
        }
    }
}
