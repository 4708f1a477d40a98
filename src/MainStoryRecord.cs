/*
 * Describes one known main-story marker by number, title and description; the values cannot change
 * after construction.
 */
namespace GJQTSaveEditor
{
    /// <summary>
    /// 一个已知的主线剧情指记
    /// </summary>
    class MainStoryRecord {
        public int Tag { get; private set; }
        public string Title { get; private set; }
        public string Description { get; private set; }

        public MainStoryRecord(int tag, string title, string description) {
            Tag = tag;
            Title = title;
            Description = description;
        }

        /// <summary>
        /// Text shown in the story list; tag 12 with title A gives "12 A".
        /// </summary>
        public override string ToString() {
            return Tag + " " + Title;
        }
    }
}
