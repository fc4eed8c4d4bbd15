// The library example: one window with the controls shipped beside the tool, each used as a
// caller uses it, and the raltaRix configuration that the first run copies from XMLConfig into the
// data folder, listed, changed and saved. What they report goes to the status line and the console.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ac.Controls;
using ac.Controls.Buttons.Others;
using ac.raltaRix.MessageBoxes;
using ac.raltaRix.XML;
using TorviNor.Bars;
using TorviNor.Buttons;
using TorviNor.Others;

namespace LibraryExample
{
    public static class Program
    {
        /// <summary>
        /// Shared by Report and the form. Report writes to it from the event handlers and from
        /// Configuration, which runs before the window is shown.
        /// </summary>
        private static readonly Label Status = new Label { Dock = DockStyle.Bottom, Height = 24 };

        private static void Report(string text)
        {
            Status.Text = text;
            Console.WriteLine(text);
        }

        /// <summary>
        /// Windows Forms requires the UI thread to be a single-threaded apartment.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // Has to run before any control is created, which is why it comes ahead of the Form.
            Application.EnableVisualStyles();
            var form = new Form { Text = "Library example", ClientSize = new Size(800, 560) };

            var navigation = new GradientNavigationBar { Dock = DockStyle.Top, Height = 32 };
            foreach (string step in new[] { "Printer", "Label", "Print" })
                navigation.addItem(step);
            // Calls removeLastItem once for each unit of the second argument, so a zero or
            // negative difference removes nothing; the first argument is only reported.
            navigation.OnSubItemClick += (index, difference) =>
            {
                for (int i = 0; i < difference; i++)
                    navigation.removeLastItem();
                Report("Step " + index);
            };

            var menu = new MenuStripEx { Dock = DockStyle.Top };
            // Fully qualified because both System.Windows.Forms and ac.Controls.Buttons.Others are
            // imported and both declare ToolStripMenuItem, so the short name would not compile;
            // TabPage below is qualified for the same reason.
            var ask = new ac.Controls.Buttons.Others.ToolStripMenuItem { Text = "Ask" };
            ask.Click += (sender, e) => Report("Answer: " + new YesNoMessage("Print the label?").ShowDialog());
            menu.Items.Add(ask);

            var scroller = new FlexButtonScroller { Dock = DockStyle.Left, Width = 200 };
            foreach (string entry in new[] { "Printers", "Labels", "Settings" })
                scroller.AddButton(new FlexButton { ControlText = entry, Tag = entry, IsSelectable = true });
            scroller.SetPrinterName("Printer 1");
            scroller.OnUserClickedEntry += tag => Report("Entry: " + tag);

            var input = new TextBox { Dock = DockStyle.Top };
            var numPad = new TouchNumPad { Dock = DockStyle.Fill };
            // Text from the pad goes onto the end of the input box, so successive entries add up
            // instead of replacing each other.
            numPad.OnTouchPadEnter += text => input.AppendText(text);
            var keyboard = new TouchKeyboard { Dock = DockStyle.Fill };
            var tabs = new TabControl { Dock = DockStyle.Fill };
            tabs.TabPages.Add(new ac.Controls.Buttons.Others.TabPage { Text = "Number" });
            tabs.TabPages.Add(new ac.Controls.Buttons.Others.TabPage { Text = "Text" });
            tabs.TabPages.Add(new ac.Controls.Buttons.Others.TabPage { Text = "Offset" });
            // Indices follow the order of the Add calls: 0 Number, 1 Text, 2 Offset, and 3
            // Configuration once it is added below. Moving an Add changes which page gets which
            // control.
            tabs.TabPages[0].Controls.Add(numPad);
            tabs.TabPages[1].Controls.Add(keyboard);
            tabs.TabPages[2].Controls.Add(new PlusMinusPanel { Dock = DockStyle.Fill });

            tabs.TabPages.Add(new ac.Controls.Buttons.Others.TabPage { Text = "Configuration" });
            // Configuration runs here, before Application.Run, so the file is read, changed and
            // saved every time the example starts. Anything it throws leaves Main before the
            // window opens.
            tabs.TabPages[3].Controls.Add(Configuration());

            var right = new Panel { Dock = DockStyle.Fill };
            // tabs is added before input because Windows Forms docks children in reverse order of
            // addition: the Top-docked box takes its strip first, and the Fill tab control gets
            // the rest.
            right.Controls.Add(tabs);
            right.Controls.Add(input);
            // The same rule applies on the form. right, the Fill panel, is added first so it is
            // docked last. menu, added last, takes the very top above navigation, and Status takes
            // the bottom edge.
            form.Controls.Add(right);
            form.Controls.Add(scroller);
            form.Controls.Add(Status);
            form.Controls.Add(navigation);
            form.Controls.Add(menu);
            Application.Run(form);
        }

        // Lists the printers and their commands, sets the first parameter, appends a command, saves
        // the file and loads it back.
        private static ListBox Configuration()
        {
            string file = Path.Combine(Filesystem.LocalApplicationDataPath(), "Config", "raltarix.xml");
            var list = new ListBox { Dock = DockStyle.Fill };
            Connector document = Connector.LoadFromFile(file);
            // The list shows the document as it was loaded, before the changes made below.
            foreach (PrinterType printer in document.raltaRix.First.Printer)
            {
                list.Items.Add("Printer " + printer.id.Value + ": " + printer.name.Value);
                foreach (CMDType command in printer.CMD)
                    list.Items.Add("    " + command.name.Value + " (" + command.action.EnumerationValue + ")");
            }
            // Each First in this chain expects at least one element at its level: a printer, its
            // first CMD, that command's Parameters and a Parameter in it.
            PrinterType first = document.raltaRix.First.Printer.First;
            first.CMD.First.Parameters.First.Parameter.First.value2.Value = "1200";
            CMDType print = first.CMD.Append();
            print.name.Value = "Print";
            print.action.EnumerationValue = actionType.EnumValues.eSendFormat;
            document.SaveToFile(file, true);

            // Read back from the file rather than from document, so the status line shows what was
            // actually written: 1200 once saving has worked.
            CMDType saved = Connector.LoadFromFile(file).raltaRix.First.Printer.First.CMD.First;
            Report("Saved " + file + ": PRINT_LENGTH " + saved.Parameters.First.Parameter.First.value2.Value);
            return list;
        }
    }
}
