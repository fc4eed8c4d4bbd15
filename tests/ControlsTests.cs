/*
 * Exercises the touch-screen controls by calling their protected mouse and click handlers through
 * reflection, then reading their private fields to check layout, selection, text and events
 * raised. Field reads any instance field by name, and Press replays a user's press so that keys
 * which ignore PerformClick still react. Tests that depend on layout or timers show a real form
 * and pump messages. The message box tests answer their own dialogs from the Shown or Idle events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ac.Controls;
using ac.raltaRix.MessageBoxes;
using TorviNor.Bars;
using TorviNor.Buttons;
using TorviNor.Others;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The controls, used as the library example uses them.
    /// </summary>
    public class ControlsTests
    {
        private static T Field<T>(object owner, string name)
        {
            // A wrong name yields no field, and the call then fails with an exception.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        // A press as the user makes it; FlexButton keys that take no focus ignore PerformClick.
        private static void Press(Control control, string handler = "OnClick")
        {
            var mouse = new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0);
            // The default replays mouse down, mouse click and click, in that order, the first two
            // with one left-button click at (1, 1); any other handler name is called alone with
            // the same mouse arguments.
            foreach (string name in handler == "OnClick" ? new[] { "OnMouseDown", "OnMouseClick", "OnClick" } : new[] { handler })
                typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { name == "OnClick" ? EventArgs.Empty : mouse });
        }

        [Fact]
        public void AFlexButtonIsSelectedByAClickAndAuditsEachPress()
        {
            Logging.Start();
            var button = new FlexButton { ControlText = "Print label", IsSelectable = true };
            Press(button);
            Assert.True(button.IsSelected);
            // WaitFor keeps checking until the AppLog entries for Program contain the button's
            // text.
            Assert.True(Logging.WaitFor(() => LogManager.GetInstance().GetLogEntries("AppLog", "Program").Contains("Print label")));
        }

        [Fact]
        public void TheScrollerLaysOutItsButtonsReportsTheirTagsAndBlinksOnError()
        {
            var scroller = new FlexButtonScroller { Width = 200, Height = 400 };
            var buttons = new[] { "Printers", "Labels", "Settings" }.Select(tag => new FlexButton { ControlText = tag, Tag = tag, IsSelectable = true }).ToList();
            buttons.ForEach(scroller.AddButton);
            var form = new Form();
            form.Controls.Add(scroller);
            form.Show();
            // Buttons are stacked from the top at equal heights: with height h the tops are 0, h
            // and 2h; the next assert rules out every height being zero.
            Assert.Equal(buttons.Select((button, i) => i * buttons[0].Height), buttons.Select(button => button.Top));
            Assert.True(buttons[0].Height > 0);

            var clicked = new List<string>();
            scroller.OnUserClickedEntry += clicked.Add;
            Press(buttons[1]);
            Assert.Equal(new[] { "Labels" }, clicked);
            // Pressing one button reports its Tag and leaves it as the only selected one.
            Assert.Equal(new[] { false, true, false }, buttons.Select(button => button.IsSelected));

            var header = Field<FlexButton>(scroller, "cmdPrinterName");
            System.Drawing.Color normal = header.Color;
            scroller.IsOnErrorStatus = true;
            // The error blink depends on messages, so they are pumped for up to two seconds until
            // the header colour changes.
            var until = DateTime.Now.AddSeconds(2);
            while (header.Color == normal && DateTime.Now < until)
                Application.DoEvents();
            Assert.Equal(System.Drawing.Color.Maroon, header.Color);
            // Pressing the header reports InfoRoot instead of a Tag.
            Press(header);
            Assert.Equal("InfoRoot", clicked.Last());
            scroller.IsOnErrorStatus = false;
            scroller.RemoveButton(buttons[2]);
            // The removed button is no longer a child of the inner picControls panel.
            Assert.DoesNotContain(buttons[2], Field<Control>(scroller, "picControls").Controls.Cast<Control>());
            form.Close();
        }

        [Fact]
        public void NumPadDigitsGoToItsEvent()
        {
            var pad = new TouchNumPad();
            var typed = new List<string>();
            pad.OnTouchPadEnter += typed.Add;
            Press(Field<FlexButton>(pad, "flexButton1"));
            Press(Field<FlexButton>(pad, "cmdNum0"));
            Press(pad.cmdDot);
            // The expected keys come from what each key types, not from the field names.
            Assert.Equal(new[] { "8", "7", "." }, typed);
        }

        [Fact]
        public void TheKeyboardShiftsAndPagesItsCharacters()
        {
            var keyboard = new TouchKeyboard();
            var keys = Field<List<FlexButton>>(keyboard, "buttons");
            var shift = Field<FlexButton>(keyboard, "cmdShift");
            Assert.Equal("q", keys[0].ControlText);
            // Shift cycles through three states: the first press shows capitals, and two more
            // bring back small letters.
            Press(shift);
            Assert.Equal("Q", keys[0].ControlText);
            Press(shift);
            Press(shift);
            Assert.Equal("q", keys[0].ControlText);
            // After a full cycle, Shift is one-shot again: one capital, then small letters.
            Press(shift);
            Press(keys[0]);
            Assert.Equal("q", keys[0].ControlText);

            Press(Field<FlexButton>(keyboard, "cmdNextCharSet"));
            // On the next character set, Shift pages through named special pages: the first shows
            // "!" on the first key, the next "}".
            Assert.Equal("0123!?.", Field<List<TouchPadCharSet>>(keyboard, "Charsets")[keyboard.CharsetIndex].Symbol);
            Press(shift);
            Assert.Equal("!", keys[0].ControlText);
            Assert.Equal("Spez. 1", shift.ControlText);
            Press(shift);
            Assert.Equal("}", keys[0].ControlText);

            // The third row, laid out, reads Shift, y x c v b n m, Backspace.
            var row = Field<TableLayoutPanel>(keyboard, "tableLayoutPanel4");
            // Ordering by Left checks the order on screen, which the Controls collection need not
            // follow.
            Assert.Equal(new[] { "cmdShift", "flexButton22", "flexButton19", "flexButton20", "flexButton23", "flexButton26", "flexButton27", "flexButton24", "cmdBack" }.Select(name => Field<Control>(keyboard, name)),
                row.Controls.Cast<Control>().OrderBy(key => key.Left));
        }

        [Fact]
        public void TheNavigationBarAddsRemovesAndReportsItsSteps()
        {
            var bar = new GradientNavigationBar { Width = 600, Height = 30 };
            bar.addItem("Printer");
            bar.addItem("Label");
            bar.addItem("Print");
            // Three items after the Start step; removing the last one disposes the control that
            // was first and leaves three controls for the three steps.
            Control replaced = bar.Controls[0];
            bar.removeLastItem();
            Assert.True(replaced.IsDisposed);
            Assert.Equal(new[] { "Start", "Printer", "Label" }, bar.Steps);
            Assert.Equal(3, bar.Controls.Count);
            var clicks = new List<int[]>();
            bar.OnSubItemClick += (index, difference) => clicks.Add(new[] { index, difference });
            Press(bar.Controls[1]);
            // Pressing the second control reports index 1 and a difference of 1.
            Assert.Equal(new[] { 1, 1 }, clicks.Single());
        }

        [Fact]
        public void YesNoMessageGivesTheAnswerClicked()
        {
            foreach (var answer in new[] { DialogResult.Yes, DialogResult.No })
            {
                using (var message = new YesNoMessage("Print the label?"))
                {
                    // The answer is pressed once the dialog is shown, since ShowDialog blocks
                    // until the box closes.
                    message.Shown += (sender, e) => Press(Field<FlexButton>(message, answer == DialogResult.Yes ? "cmdYes" : "cmdNo"));
                    Assert.Equal(answer, message.ShowDialog());
                }
            }
            // ShowMessage creates its own box, so on Idle every visible YesNoMessage gets No
            // pressed; the handler is removed afterwards so it answers no later dialog.
            EventHandler no = (sender, e) => Application.OpenForms.OfType<YesNoMessage>().Where(box => box.Visible).ToList().ForEach(box => Press(Field<FlexButton>(box, "cmdNo")));
            Application.Idle += no;
            Assert.Equal(DialogResult.No, YesNoMessage.ShowMessage("Print the label?"));
            Application.Idle -= no;
        }

        [Fact]
        public void TheNumPadsDotAndZeroKeysHaveCellsOfTheirOwn()
        {
            var pad = new TouchNumPad();
            var panel = Field<TableLayoutPanel>(pad, "panelDot");
            // The dot key and flexButton9 sit in different cells of panelDot.
            Assert.NotEqual(panel.GetCellPosition(pad.cmdDot), panel.GetCellPosition(Field<Control>(pad, "flexButton9")));
        }

        [Fact]
        public void EveryExtraCharacterPageFitsTheKeyboardsKeys()
        {
            var charsets = Field<List<TouchPadCharSet>>(new TouchKeyboard(), "Charsets");
            // The special pages are the sub-sets of the last character set whose symbol starts
            // with "Spez."; each holds 26 entries, and every page but the last has none left
            // empty.
            var pages = charsets.Last().SubCharsets.Where(page => page.Symbol.StartsWith("Spez.")).ToList();
            Assert.True(pages.Count > 1);
            Assert.All(pages, page => Assert.Equal(26, page.CharacterSets.Length));
            Assert.All(pages.Take(pages.Count - 1), page => Assert.DoesNotContain(null, page.CharacterSets));
        }
    }
}
