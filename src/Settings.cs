/*
 * Backs a settings window that loads values from the application configuration into its controls
 * and hands them back when Save is clicked. The constructor fills three text boxes and two check
 * boxes from fixed keys. It then walks every GroupBox on the form, using the group's Name twice:
 * to pick one of its two refresh radio buttons through a comma-separated key, and as the key for
 * the group's text box. Save_Click reverses this, rebuilding both comma-separated group lists from
 * the radio state.
 */
using CsvHelper;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.DirectoryServices;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;

namespace ValriNor
{
    public partial class Settings : Form
    {
        private DirectorySearcher directorySearcher1;
        private TextBox textBox1;
        private Label UseDefaultLocation;
        private TextBox textBox2;
        private Label CultureInfo;
        private CheckBox Debug;
        private System.Windows.Forms.CheckBox Address_Remove_NewLines;
        private System.Windows.Forms.RadioButton radioButton1;
        /// <summary>
        /// Each GroupBox below follows a pattern the code relies on. Its Name is both a
        /// configuration key for its single TextBox and an entry in the refresh lists. Its two
        /// RadioButtons are found only by the Text values 'Full Refresh' and 'Partial Refresh
        /// Append', so renaming either Text changes what is loaded and saved.
        /// </summary>
        private System.Windows.Forms.GroupBox completedforms;
        private TextBox textBox4;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.GroupBox creditrequests;
        private TextBox textBox5;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.GroupBox invoices;
        private TextBox textBox6;
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.RadioButton radioButton6;
        private System.Windows.Forms.GroupBox interactions;
        private TextBox textBox7;
        private System.Windows.Forms.RadioButton radioButton7;
        private System.Windows.Forms.RadioButton radioButton8;
        private System.Windows.Forms.GroupBox products;
        private TextBox textBox8;
        private System.Windows.Forms.RadioButton radioButton9;
        private System.Windows.Forms.RadioButton radioButton10;
        private System.Windows.Forms.GroupBox customers;
        private TextBox textBox9;
        private System.Windows.Forms.RadioButton radioButton11;
        private System.Windows.Forms.RadioButton radioButton12;
        private System.Windows.Forms.GroupBox quotes;
        private TextBox textBox10;
        private System.Windows.Forms.RadioButton radioButton13;
        private System.Windows.Forms.RadioButton radioButton14;
        private System.Windows.Forms.GroupBox orders;
        private TextBox textBox11;
        private System.Windows.Forms.RadioButton radioButton15;
        private System.Windows.Forms.RadioButton radioButton16;
        private System.Windows.Forms.GroupBox scheduledvisits;
        private TextBox textBox12;
        private System.Windows.Forms.RadioButton radioButton17;
        private System.Windows.Forms.RadioButton radioButton18;
        private System.Windows.Forms.GroupBox prices;
        private TextBox textBox13;
        private System.Windows.Forms.RadioButton radioButton19;
        private System.Windows.Forms.RadioButton radioButton20;
        private System.Windows.Forms.GroupBox pricelists;
        private TextBox textBox14;
        private System.Windows.Forms.RadioButton radioButton21;
        private System.Windows.Forms.RadioButton radioButton22;
        private System.Windows.Forms.GroupBox contracts;
        private TextBox textBox15;
        private System.Windows.Forms.RadioButton radioButton23;
        private System.Windows.Forms.RadioButton radioButton24;
        private System.Windows.Forms.GroupBox users;
        private TextBox textBox16;
        private System.Windows.Forms.RadioButton radioButton25;
        private System.Windows.Forms.RadioButton radioButton26;
        private System.Windows.Forms.GroupBox taxrates;
        private TextBox textBox17;
        private System.Windows.Forms.RadioButton radioButton27;
        private System.Windows.Forms.RadioButton radioButton28;
        private System.Windows.Forms.GroupBox tasks;
        private TextBox textBox18;
        private System.Windows.Forms.RadioButton radioButton29;
        private System.Windows.Forms.RadioButton radioButton30;
        private System.Windows.Forms.GroupBox stocklevels;
        private TextBox textBox19;
        private System.Windows.Forms.RadioButton radioButton31;
        private System.Windows.Forms.RadioButton radioButton32;
        private System.Windows.Forms.GroupBox visitfrequencies;
        private TextBox textBox20;
        private System.Windows.Forms.RadioButton radioButton33;
        private System.Windows.Forms.RadioButton radioButton34;
        private System.Windows.Forms.GroupBox dealgroups;
        private TextBox textBox21;
        private System.Windows.Forms.RadioButton radioButton35;
        private System.Windows.Forms.RadioButton radioButton36;
        private System.Windows.Forms.GroupBox warehouses;
        private TextBox textBox22;
        private System.Windows.Forms.RadioButton radioButton37;
        private System.Windows.Forms.RadioButton radioButton38;
        private TextBox textBox3;
        private Label Delimiter;
        private Button Save;

        public Settings()
        {
            // Controls must exist before any value is assigned to them, so this call has to come
            // first.
            InitializeComponent();
            textBox1.Text = ConfigurationManager.AppSettings["UseDefaultLocation"];
            textBox2.Text = ConfigurationManager.AppSettings["CultureInfo"];
            textBox3.Text = ConfigurationManager.AppSettings["Delimiter"];
            // The Debug key must be present, since ToString is called on the lookup result.
            // Lower-casing makes 'True', 'TRUE' and 'true' all check the box, and any other value
            // clears it.
            if (ConfigurationManager.AppSettings["Debug"].ToString().ToLower() == "true")
            {
                Debug.Checked = true;
            }
            else
            {
                Debug.Checked = false;
            }
            // Follows the same rule as Debug: the key is required and is matched
            // case-insensitively against 'true'.
            if (ConfigurationManager.AppSettings["Address_Remove_NewLines"].ToString().ToLower() == "true")
            {
                Address_Remove_NewLines.Checked = true;
            }
            else
            {
                Address_Remove_NewLines.Checked = false;
            }
            // Only GroupBoxes placed directly on the form are gathered, so the text boxes and
            // check boxes above sit outside this loop.
            List<Control> Groups = this.Controls.OfType<GroupBox>().Cast<Control>().ToList();
            foreach (Control Group in Groups)
            {
                // The list is split on bare commas without trimming, so 'orders,quotes' matches
                // both groups but 'orders, quotes' does not match quotes. The key is required here
                // too. An empty value splits to a single empty entry that matches no group,
                // leaving every group on Partial Refresh Append.
                if (ConfigurationManager.AppSettings["hardCodeOptionToWriteAllDataAgainFromInsightsflat"].Split(',').Contains(Group.Name))
                {
                    foreach (RadioButton rb in Group.Controls.OfType<RadioButton>())
                    {
                        if (rb.Text == "Full Refresh")
                        {
                            rb.Checked = true;
                        }
                    }
                }
                else
                {
                    foreach (RadioButton rb in Group.Controls.OfType<RadioButton>())
                    {
                        if (rb.Text == "Partial Refresh Append")
                        {
                            rb.Checked = true;
                        }
                    }
                }
                // A group without its own key keeps an empty text box; otherwise the value goes
                // into the group's one TextBox.
                if (ConfigurationManager.AppSettings[Group.Name] == null)
                {
                }
                else
                {
                    foreach (TextBox tb in Group.Controls.OfType<TextBox>())
                    {
                        tb.Text = ConfigurationManager.AppSettings[Group.Name];
                    }
                }
            }
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired up in InitializeComponent. The check box state is read only when Save_Click runs,
        /// so toggling it alone stores nothing.
        /// </summary>
        private void Debug_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void Address_Remove_NewLines_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Passes each control's value to
        /// AppOptionsandSettingsForConsoleMemory.AddOrUpdateAppSettings, one call per key. It uses
        /// the same keys the constructor reads, so a reopened window reflects what was saved.
        /// </summary>
        private void Save_Click(object sender, EventArgs e)
        {
            AppOptionsandSettingsForConsoleMemory.AddOrUpdateAppSettings("UseDefaultLocation", textBox1.Text);
            AppOptionsandSettingsForConsoleMemory.AddOrUpdateAppSettings("CultureInfo", textBox2.Text);
            AppOptionsandSettingsForConsoleMemory.AddOrUpdateAppSettings("Delimiter", textBox3.Text);
            // Stored as 'True' or 'False', which the constructor's lower-cased comparison reads
            // back either way.
            if (Debug.Checked)
            {
                AppOptionsandSettingsForConsoleMemory.AddOrUpdateAppSettings("Debug", "True");
            }
            else
            {
                AppOptionsandSettingsForConsoleMemory.AddOrUpdateAppSettings("Debug", "False");
            }
            if (Address_Remove_NewLines.Checked)
            {
                AppOptionsandSettingsForConsoleMemory.AddOrUpdateAppSettings("Address_Remove_NewLines", "True");
            }
            else
            {
                AppOptionsandSettingsForConsoleMemory.AddOrUpdateAppSettings("Address_Remove_NewLines", "False");
            }
            // Both lists gain a leading comma per entry and are trimmed once after the loop.
            // Example: orders on Full Refresh and quotes on Partial Refresh Append build ',orders'
            // and ',quotes', which are saved as 'orders' and 'quotes'.
            string hardCodeOptionToWriteAllDataAgainFromInsightsflat = "";
            string hardCodeOptionToWriteOnlyFromPreviousCallAndOnWardflat = "";
            List<Control> Groups = this.Controls.OfType<GroupBox>().Cast<Control>().ToList();
            foreach (Control Group in Groups)
            {
                foreach (RadioButton rb in Group.Controls.OfType<RadioButton>())
                {
                    // Only the 'Full Refresh' button decides the list. A group whose Full Refresh
                    // is unchecked lands in the second list, so each group appears in exactly one
                    // of the two.
                    if (rb.Text == "Full Refresh")
                    {
                        if (rb.Checked)
                        {
                            hardCodeOptionToWriteAllDataAgainFromInsightsflat = hardCodeOptionToWriteAllDataAgainFromInsightsflat + "," + Group.Name;
                        }
                        else
                        {
                            hardCodeOptionToWriteOnlyFromPreviousCallAndOnWardflat = hardCodeOptionToWriteOnlyFromPreviousCallAndOnWardflat + "," + Group.Name;
                        }
                    }
                }

                foreach (TextBox tb in Group.Controls.OfType<TextBox>())
                {
                    // An empty box makes no call for that group's key, so clearing a box does not
                    // blank a value saved earlier.
                    if (tb.Text != "")
                    {
                        AppOptionsandSettingsForConsoleMemory.AddOrUpdateAppSettings(Group.Name, tb.Text);
                    }
                    else
                    {
                    }
                }
            }
            // Group names follow the order of the form's Controls collection, not the on-screen
            // layout. If no group is on Full Refresh, the first string is empty and is still
            // written, and the constructor reads that back as no Full Refresh groups.
            hardCodeOptionToWriteAllDataAgainFromInsightsflat = hardCodeOptionToWriteAllDataAgainFromInsightsflat.TrimStart(',');
            hardCodeOptionToWriteOnlyFromPreviousCallAndOnWardflat = hardCodeOptionToWriteOnlyFromPreviousCallAndOnWardflat.TrimStart(',');
            AppOptionsandSettingsForConsoleMemory.AddOrUpdateAppSettings("hardCodeOptionToWriteAllDataAgainFromInsightsflat", hardCodeOptionToWriteAllDataAgainFromInsightsflat);
            AppOptionsandSettingsForConsoleMemory.AddOrUpdateAppSettings("hardCodeOptionToWriteOnlyFromPreviousCallAndOnWardflat", hardCodeOptionToWriteOnlyFromPreviousCallAndOnWardflat);
        }
    }
}
