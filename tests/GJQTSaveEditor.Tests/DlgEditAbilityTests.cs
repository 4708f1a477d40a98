/*
 * Drives the ability editing dialog only through its buttons. Edit runs ShowDialogue under
 * WithModal, whose timer clicks the named buttons on the opened form and then closes it. Edit then
 * compares the codes of the returned info. The tests check that selecting all magic adds to the
 * existing abilities. They also check that clearing, followed by restore, cancel or just closing,
 * gives back the original two.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GJQTSaveEditor.Tests
{
    public class DlgEditAbilityTests
    {
        /// <summary>
        /// Member 1 with the same two normal abilities, 1101 and 3001, that TestSave writes for
        /// that member by default.
        /// </summary>
        static CharacterAbilityInfo TwoAbilities()
        {
            CharacterAbilityInfo info = new CharacterAbilityInfo();
            info.characterIndex = "1";
            info.characterCode = TeamPanel.IndexToCharCode(1);
            info.characterName = "百里屠苏";
            info.abilityList.Add(new CharacterAbility(1101, null, CharacterAbility.AbilityType.Normal));
            info.abilityList.Add(new CharacterAbility(3001, null, CharacterAbility.AbilityType.Normal));
            return info;
        }

        static List<int> Edit(CharacterAbilityInfo info, params string[] buttons)
        {
            CharacterAbilityInfo result = null;
            // WithModal closes the form after the clicks, so a list without OK or Cancel ends the
            // dialog as the close box would.
            TestSave.WithModal(() => result = DlgEditAbility.ShowDialogue(info), form =>
            {
                foreach (string button in buttons)
                {
                    ((Button)form.Controls.Find(button, true)[0]).PerformClick();
                }
            });
            return result.abilityList.Select(ability => ability.abilityCode).ToList();
        }

        [Fact]
        public void AllMagicThenOK_ReturnsTheMagicAndTheAbilitiesItHad()
        {
            List<int> codes = Edit(TwoAbilities(), "buttonAllMagic", "buttonOK");

            // 2 existing codes plus 30 magic codes, five groups of six: 2001 to 2006, 2101 to
            // 2106, and so on up to 2406.
            Assert.Equal(32, codes.Count);
            Assert.Contains(1101, codes);
            Assert.Contains(3001, codes);
            Assert.All(new[] { 2001, 2106, 2406 }, code => Assert.Contains(code, codes));
        }

        [Fact]
        public void ClearThenRestoreCancelOrTheCloseBox_KeepsTheAbilitiesItHad()
        {
            Assert.Equal(new[] { 1101, 3001 }, Edit(TwoAbilities(), "buttonClear", "buttonRestore", "buttonOK"));
            Assert.Equal(new[] { 1101, 3001 }, Edit(TwoAbilities(), "buttonClear", "buttonCancel"));
            Assert.Equal(new[] { 1101, 3001 }, Edit(TwoAbilities(), "buttonClear"));
        }
    }
}
