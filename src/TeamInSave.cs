/*
 * Represents the party as name strings, built from member indices through Core or read as a count
 * followed by that many length-prefixed strings, and written back in that layout. DataLength gives
 * the bytes this takes, and MemberInTeam maps names back to indices to answer membership for
 * TeamPanel.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace GJQTSaveEditor
{
    /// <summary>
    /// 存档中的主角队伍：Int32人数，其后每人一个拼音名（StringInSave）
    /// </summary>
    class TeamInSave {
        private List<StringInSave> _members = new List<StringInSave>();

        /// <summary>
        /// 由入队角色的索引构造
        /// </summary>
        public TeamInSave(List<int> memberIndices) {
            foreach (int index in memberIndices) {
                // Each index becomes its name tag through Core, and the order of indices is the
                // order written.
                _members.Add(new StringInSave(Core.Instance.MemberIndexToNameTag(index)));
            }
        }

        public static TeamInSave CreateByReadStream(Stream s) {
            // Starts from an empty list so the loop below supplies every member.
            TeamInSave team = new TeamInSave(new List<int>());
            int count = new BinaryReader(s).ReadInt32();
            for (int i = 0; i < count; i++) {
                team._members.Add(StringInSave.CreateByReadStream(s));
            }
            return team;
        }

        /// <summary>
        /// 在存档中所占的字节数
        /// </summary>
        public int DataLength {
            get {
                // Four bytes for the count; members HanYunXi and BaiLiTuSu then add 12 and 13,
                // giving 29.
                int length = 4;
                foreach (StringInSave member in _members) {
                    length += member.DataLength;
                }
                return length;
            }
        }

        public void WriteStream(Stream s) {
            s.Write(BitConverter.GetBytes(_members.Count), 0, 4);
            foreach (StringInSave member in _members) {
                member.WriteStream(s);
            }
        }

        /// <summary>
        /// 索引为index的角色在队中为1，否则为0
        /// </summary>
        public byte MemberInTeam(int index) {
            foreach (StringInSave member in _members) {
                // Compares through Core's name-to-index mapping and stops at the first match; 0
                // means no member mapped to index.
                if (Core.Instance.MemberNameTagToIndex(member.ToString()) == index) {
                    return 1;
                }
            }
            return 0;
        }
    }
}
