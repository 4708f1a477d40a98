/*
 * Holds one ability as a code, a name and a type; TeamPanel builds these from codes alone, with a
 * null name and the Normal type.
 */
namespace GJQTSaveEditor
{
    /// <summary>
    /// 一项技能
    /// </summary>
    public class CharacterAbility
    {
        public enum AbilityType { Normal, Magic, Personal }

        public int abilityCode;
        public string abilityName;
        public AbilityType abilityType;

        public CharacterAbility(int code, string name, AbilityType type)
        {
            abilityCode = code;
            abilityName = name;
            abilityType = type;
        }
    }
}
