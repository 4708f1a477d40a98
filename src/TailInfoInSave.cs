/*
 * Holds one 8-byte tail record, an offset then a length, read from a stream and written back in
 * the same order; only the offset can change in between.
 */
using System;
using System.IO;

namespace GJQTSaveEditor
{
    /// <summary>
    /// 存档末尾的一条记录：Int32偏移，Int32长度
    /// </summary>
    class TailInfoInSave {
        private int _length;

        public int Offset { get; set; }

        /// <summary>
        /// 从数据流的当前位置读一条，读完后位置在其末尾
        /// </summary>
        public TailInfoInSave(Stream s) {
            BinaryReader r = new BinaryReader(s);
            Offset = r.ReadInt32();
            _length = r.ReadInt32();
        }

        public void WriteStream(Stream s) {
            s.Write(BitConverter.GetBytes(Offset), 0, 4);
            s.Write(BitConverter.GetBytes(_length), 0, 4);
        }
    }
}
