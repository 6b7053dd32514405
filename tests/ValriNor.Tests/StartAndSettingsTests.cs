/*
 * Checks the main window and the Settings dialog through their controls, with a fresh Scenario
 * giving each test the original configuration. The first test opens each dialog modally and closes
 * it from a queued callback. The second test saves settings and reads them back in a new Settings
 * form and in the configuration.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ValriNor.Tests
{
    public class StartAndSettingsTests
    {
        [Fact]
        public void MainWindowOpensSettingsAndDataSelectionAndShowsProgress()
        {
            using (var scenario = new Scenario())
            {
                scenario.Main.Show();
                var opened = new List<string>();
                foreach (var button in scenario.Main.Controls.OfType<Button>())
                {
                    // ShowDialog runs its own message loop, which runs this queued action once the
                    // dialog is open. The last open form is that dialog, and closing it lets
                    // PerformClick return.
                    scenario.Main.BeginInvoke(new Action(() =>
                    {
                        var dialog = Application.OpenForms.Cast<Form>().Last();
                        var dataSets = dialog is DataSelection selection ? ((CheckedListBox)selection.Getchecklistbox).Items.Count : 0;
                        opened.Add(dialog.Name + " " + dataSets);
                        dialog.Close();
                    }));
                    button.PerformClick();
                }
                // 19 is the number of data sets across the two refresh lists of the original
                // configuration.
                Assert.Equal(new[] { "Settings 0", "DataSelection 19" }, opened);
                Assert.Single(scenario.Main.Controls.OfType<ProgressBar>());
                // The window's only label is the one Program writes the load status to.
                Assert.Same(Program.labelStatus, scenario.Main.Controls.OfType<Label>().Single());
            }
        }

        static T Find<T>(Control form, string name) where T : Control
        {
            // Searches nested containers too, and Single fails if the name is missing or repeated.
            return (T)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void SettingsSavedShowWhenOpenedAgain()
        {
            using (new Scenario())
            {
                // Saves a page for customers, so the test can show below that an emptied box does
                // not clear it.
                AppOptionsandSettingsForConsoleMemory.AddOrUpdateAppSettings("customers", "3");
                var settings = new Settings();
                settings.Show();
                Find<TextBox>(settings, "textBox3").Text = ";";
                Find<CheckBox>(settings, "Debug").Checked = true;
                var orders = Find<GroupBox>(settings, "orders");
                orders.Controls.OfType<RadioButton>().Single(rb => rb.Text == "Full Refresh").Checked = true;
                orders.Controls.OfType<TextBox>().Single().Text = "5";
                Find<GroupBox>(settings, "customers").Controls.OfType<TextBox>().Single().Text = "";
                Find<Button>(settings, "Save").PerformClick();
                settings.Close();

                var reopened = new Settings();
                Assert.Equal(";", Find<TextBox>(reopened, "textBox3").Text);
                Assert.True(Find<CheckBox>(reopened, "Debug").Checked);
                orders = Find<GroupBox>(reopened, "orders");
                Assert.True(orders.Controls.OfType<RadioButton>().Single(rb => rb.Text == "Full Refresh").Checked);
                Assert.Equal("5", orders.Controls.OfType<TextBox>().Single().Text);
                // The emptied box did not overwrite the saved page, so the form shows 3 again.
                Assert.Equal("3", Find<GroupBox>(reopened, "customers").Controls.OfType<TextBox>().Single().Text);
                // Choosing Full Refresh moves orders from the append list to the full list. 18
                // entries remain in the append list, one for each of the other data sets.
                Assert.Contains("orders", ConfigurationManager.AppSettings["hardCodeOptionToWriteAllDataAgainFromInsightsflat"].Split(','));
                var append = ConfigurationManager.AppSettings["hardCodeOptionToWriteOnlyFromPreviousCallAndOnWardflat"].Split(',');
                Assert.DoesNotContain("orders", append);
                Assert.Equal(18, append.Length);
                reopened.Dispose();
            }
        }
    }
}
