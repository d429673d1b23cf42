/*
 * Reads Strings.txt the same way the program does and checks that the main window's texts match
 * it. It also checks that every DecodeString literal in the two source folders has an entry in the
 * table.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

/// <summary>The strings table (002_PrinterManager/src/Strings.txt) as the program reads it.</summary>
public class StringsTests
{
    private static Dictionary<int, string> Table()
    {
        Dictionary<int, string> table = new Dictionary<int, string>();
        string path = Path.Combine(Support.RepositoryRoot(), "002_PrinterManager", "src", "Strings.txt");
        foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
        {
            // Each line is "id<TAB>text", split at the first tab. A line with no tab makes
            // Substring(0, -1) throw, and a duplicate id makes Dictionary.Add throw.
            int tab = line.IndexOf('\t');
            // A backslash escapes the next character: \n, \r and \t become control characters, and
            // any other character stands for itself, so "a\tb" gives a, a tab, then b, and "\q"
            // gives "q".
            string text = Regex.Replace(line.Substring(tab + 1), @"\\(.)", m => m.Groups[1].Value == "n" ? "\n" : m.Groups[1].Value == "r" ? "\r" : m.Groups[1].Value == "t" ? "\t" : m.Groups[1].Value);
            table.Add(int.Parse(line.Substring(0, tab)), text);
        }
        return table;
    }

    [Fact]
    public void MainWindowShowsTheTableTexts()
    {
        Dictionary<int, string> table = Table();
        using (SettingsForm form = new SettingsForm())
        {
            // The form title, the Apply button and sidebar item 7 must match their table entries;
            // item 7 is also checked against its literal text.
            Assert.Equal(table[-709432023], form.Text);
            Assert.Equal(table[-709438680], Support.Get<Button>(form, "applyButton").Text);
            Sidebar.SidebarItem[] items = Support.Get<Sidebar.SidebarItem[]>(Support.Get<Sidebar>(form, "sidebar"), "items");
            Assert.Equal(table[-709433784], items[7].Text);
            Assert.Equal("Agent Printers", items[7].Text);
        }
    }

    [Fact]
    public void TextLongerThanItsSlotDecodesWhole()
    {
        // -709438901 ("Printer to configure:") has 19 bytes before the next id's slot: the build redirects it.
        using (SettingsForm form = new SettingsForm())
        {
            // The full table text is expected, not only the bytes that fit the slot.
            Assert.Equal(Table()[-709438901], Support.Get<Label>(form, "printerLabel").Text);
        }
    }

    [Fact]
    public void EveryIdUsedInTheSourcesIsInTheTable()
    {
        Dictionary<int, string> table = Table();
        string root = Support.RepositoryRoot();
        List<int> missing = new List<int>();
        foreach (string part in new[] { "001_body", "002_PrinterManager" })
            foreach (string file in Directory.GetFiles(Path.Combine(root, part), "*.cs", SearchOption.AllDirectories))
                foreach (Match match in Regex.Matches(File.ReadAllText(file), @"DecodeString\((-?\d+)\)"))
                    if (!table.ContainsKey(int.Parse(match.Groups[1].Value)))
                        missing.Add(int.Parse(match.Groups[1].Value));
        Assert.Empty(missing);
    }
}
