using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TorviNor.Buttons;
using TorviNor.Others;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The touch keypads' layouts.
    /// </summary>
    public class ControlsTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        [Fact]
        public void TheNumPadsDotAndZeroKeysHaveCellsOfTheirOwn()
        {
            var pad = new TouchNumPad();
            var panel = Field<TableLayoutPanel>(pad, "panelDot");
            Assert.NotEqual(panel.GetCellPosition(pad.cmdDot), panel.GetCellPosition(Field<Control>(pad, "flexButton9")));
        }

        [Fact]
        public void EveryExtraCharacterPageFitsTheKeyboardsKeys()
        {
            var charsets = Field<List<TouchPadCharSet>>(new TouchKeyboard(), "Charsets");
            var pages = charsets.Last().SubCharsets.Where(page => page.Symbol.StartsWith("Spez.")).ToList();
            Assert.True(pages.Count > 1);
            Assert.All(pages, page => Assert.Equal(26, page.CharacterSets.Length));
            Assert.All(pages.Take(pages.Count - 1), page => Assert.DoesNotContain(null, page.CharacterSets));
        }
    }
}
