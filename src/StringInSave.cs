/*
 * Holds a save-file string as raw bytes and reads or writes it as a 4-byte length followed by
 * those bytes; "HanYunXi" takes 4 + 8 = 12 bytes.
 */
using System;
using System.IO;
using System.Text;

namespace GJQTSaveEditor
{
    /// <summary>
    /// 存档中的字符串：Int32字节数N，其后N个ASCII字节
    /// </summary>
    class StringInSave {
        private byte[] _data;

        public StringInSave(string text) {
            // Encoding.ASCII replaces characters outside ASCII with '?'.
            _data = Encoding.ASCII.GetBytes(text);
        }

        /// <summary>
        /// 从数据流的当前位置读出，读完后位置在字符串末尾
        /// </summary>
        public static StringInSave CreateByReadStream(Stream s) {
            BinaryReader r = new BinaryReader(s);
            // The empty string only provides an instance; its bytes are replaced by what is read.
            StringInSave str = new StringInSave("");
            // Reads the length, then that many bytes; a stream ending early gives a shorter array,
            // while fewer than four length bytes throw EndOfStreamException.
            str._data = r.ReadBytes(r.ReadInt32());
            return str;
        }

        /// <summary>
        /// 在存档中所占的字节数
        /// </summary>
        public int DataLength { get { return 4 + _data.Length; } }

        public void WriteStream(Stream s) {
            s.Write(BitConverter.GetBytes(_data.Length), 0, 4);
            s.Write(_data, 0, _data.Length);
        }

        public override string ToString() {
            return Encoding.ASCII.GetString(_data);
        }
    }
}
