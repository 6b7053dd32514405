/*
 * Shows a list of strings as tickable items and, on Submit, joins the ticked items into one
 * string, stores it through AppOptionsandSettingsForConsoleMemory.WriteOptionsSelected and then
 * calls Program.MakeCallAndUpdate. The constructor loads the list and sets the header label before
 * and after loading.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ValriNor
{
    public partial class DataSelection : Form
    {
        public DataSelection(List<string> content)
        {
            InitializeComponent();
            ChangeLabel("Busy Loading Data Set Options");
            UpdateLists(content);
        }

        public void ChangeLabel(string s)
        {
            listname.Text = s;
            // Refresh repaints at once, so the new label text shows even while the UI thread is
            // busy loading.
            this.Refresh();
        }

        private void UpdateLists(List<string> content)
        {
            // BeginUpdate and EndUpdate pause redrawing while items are added one at a time.
            listofcallsavailable.BeginUpdate();
            foreach(string s in content)
            {
                listofcallsavailable.Items.Add(s);
            }
            listofcallsavailable.EndUpdate();
            ChangeLabel("Select Data sets to be called:");
        }

        private void listofcallsavailable_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void submit_Click(object sender, EventArgs e)
        {
            List<string> checkedsetsandparms = new List<string>();
            string selectedOptions = "";
            for (int x = 0; x < listofcallsavailable.Items.Count; x++)
            {
                if (listofcallsavailable.GetItemChecked(x))
                {
                    checkedsetsandparms.Add(listofcallsavailable.Items[x].ToString());
                    // Each ticked item gets a leading comma, so ticking "A" and "B" gives ",A,B",
                    // and ticking nothing gives an empty string.
                    selectedOptions = selectedOptions + "," + listofcallsavailable.Items[x].ToString();
                }
            }
            
            AppOptionsandSettingsForConsoleMemory.WriteOptionsSelected(selectedOptions);
            Program.MakeCallAndUpdate(); 
        }
        /// <summary>
        /// Returns the list box typed as object, so callers must cast it before use.
        /// </summary>
        public object Getchecklistbox
        {
            get { return this.listofcallsavailable; }
        }
    }
}
