/*
 * Builds the settings window's controls: three labelled text boxes, two check boxes and nineteen
 * GroupBoxes. Each GroupBox holds one TextBox plus a Full Refresh and a Partial Refresh Append
 * radio button. A Save button is wired to Save_Click.
 */
using CsvHelper;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.DirectoryServices;
using System.Drawing;
using System.Net.Http;
using System.Windows.Forms;

namespace ValriNor
{
    partial class Settings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container only on an explicit Dispose call and only if one exists;
            // base.Dispose then releases the form and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Settings));
            this.directorySearcher1 = new System.DirectoryServices.DirectorySearcher();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.UseDefaultLocation = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.CultureInfo = new System.Windows.Forms.Label();
            this.Debug = new System.Windows.Forms.CheckBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.Delimiter = new System.Windows.Forms.Label();
            this.Address_Remove_NewLines = new System.Windows.Forms.CheckBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.completedforms = new System.Windows.Forms.GroupBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.creditrequests = new System.Windows.Forms.GroupBox();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.invoices = new System.Windows.Forms.GroupBox();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.interactions = new System.Windows.Forms.GroupBox();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.radioButton8 = new System.Windows.Forms.RadioButton();
            this.products = new System.Windows.Forms.GroupBox();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.radioButton9 = new System.Windows.Forms.RadioButton();
            this.radioButton10 = new System.Windows.Forms.RadioButton();
            this.customers = new System.Windows.Forms.GroupBox();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.radioButton11 = new System.Windows.Forms.RadioButton();
            this.radioButton12 = new System.Windows.Forms.RadioButton();
            this.quotes = new System.Windows.Forms.GroupBox();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.radioButton13 = new System.Windows.Forms.RadioButton();
            this.radioButton14 = new System.Windows.Forms.RadioButton();
            this.orders = new System.Windows.Forms.GroupBox();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.radioButton15 = new System.Windows.Forms.RadioButton();
            this.radioButton16 = new System.Windows.Forms.RadioButton();
            this.scheduledvisits = new System.Windows.Forms.GroupBox();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.radioButton17 = new System.Windows.Forms.RadioButton();
            this.radioButton18 = new System.Windows.Forms.RadioButton();
            this.prices = new System.Windows.Forms.GroupBox();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.radioButton19 = new System.Windows.Forms.RadioButton();
            this.radioButton20 = new System.Windows.Forms.RadioButton();
            this.pricelists = new System.Windows.Forms.GroupBox();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.radioButton21 = new System.Windows.Forms.RadioButton();
            this.radioButton22 = new System.Windows.Forms.RadioButton();
            this.contracts = new System.Windows.Forms.GroupBox();
            this.textBox15 = new System.Windows.Forms.TextBox();
            this.radioButton23 = new System.Windows.Forms.RadioButton();
            this.radioButton24 = new System.Windows.Forms.RadioButton();
            this.users = new System.Windows.Forms.GroupBox();
            this.textBox16 = new System.Windows.Forms.TextBox();
            this.radioButton25 = new System.Windows.Forms.RadioButton();
            this.radioButton26 = new System.Windows.Forms.RadioButton();
            this.taxrates = new System.Windows.Forms.GroupBox();
            this.textBox17 = new System.Windows.Forms.TextBox();
            this.radioButton27 = new System.Windows.Forms.RadioButton();
            this.radioButton28 = new System.Windows.Forms.RadioButton();
            this.tasks = new System.Windows.Forms.GroupBox();
            this.textBox18 = new System.Windows.Forms.TextBox();
            this.radioButton29 = new System.Windows.Forms.RadioButton();
            this.radioButton30 = new System.Windows.Forms.RadioButton();
            this.stocklevels = new System.Windows.Forms.GroupBox();
            this.textBox19 = new System.Windows.Forms.TextBox();
            this.radioButton31 = new System.Windows.Forms.RadioButton();
            this.radioButton32 = new System.Windows.Forms.RadioButton();
            this.visitfrequencies = new System.Windows.Forms.GroupBox();
            this.textBox20 = new System.Windows.Forms.TextBox();
            this.radioButton33 = new System.Windows.Forms.RadioButton();
            this.radioButton34 = new System.Windows.Forms.RadioButton();
            this.dealgroups = new System.Windows.Forms.GroupBox();
            this.textBox21 = new System.Windows.Forms.TextBox();
            this.radioButton35 = new System.Windows.Forms.RadioButton();
            this.radioButton36 = new System.Windows.Forms.RadioButton();
            this.warehouses = new System.Windows.Forms.GroupBox();
            this.textBox22 = new System.Windows.Forms.TextBox();
            this.radioButton37 = new System.Windows.Forms.RadioButton();
            this.radioButton38 = new System.Windows.Forms.RadioButton();
            this.Save = new System.Windows.Forms.Button();
            this.completedforms.SuspendLayout();
            this.creditrequests.SuspendLayout();
            this.invoices.SuspendLayout();
            this.interactions.SuspendLayout();
            this.products.SuspendLayout();
            this.customers.SuspendLayout();
            this.quotes.SuspendLayout();
            this.orders.SuspendLayout();
            this.scheduledvisits.SuspendLayout();
            this.prices.SuspendLayout();
            this.pricelists.SuspendLayout();
            this.contracts.SuspendLayout();
            this.users.SuspendLayout();
            this.taxrates.SuspendLayout();
            this.tasks.SuspendLayout();
            this.stocklevels.SuspendLayout();
            this.visitfrequencies.SuspendLayout();
            this.dealgroups.SuspendLayout();
            this.warehouses.SuspendLayout();
            this.SuspendLayout();
            // 
            // directorySearcher1
            // 
            this.directorySearcher1.ClientTimeout = System.TimeSpan.Parse("-00:00:01");
            this.directorySearcher1.ServerPageTimeLimit = System.TimeSpan.Parse("-00:00:01");
            this.directorySearcher1.ServerTimeLimit = System.TimeSpan.Parse("-00:00:01");
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(130, 13);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(245, 20);
            this.textBox1.TabIndex = 2;
            // 
            // UseDefaultLocation
            // 
            this.UseDefaultLocation.AutoSize = true;
            this.UseDefaultLocation.Location = new System.Drawing.Point(12, 13);
            this.UseDefaultLocation.Name = "UseDefaultLocation";
            this.UseDefaultLocation.Size = new System.Drawing.Size(104, 13);
            this.UseDefaultLocation.TabIndex = 5;
            this.UseDefaultLocation.Text = "UseDefaultLocation:";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(130, 65);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(245, 20);
            this.textBox2.TabIndex = 6;
            // 
            // CultureInfo
            // 
            this.CultureInfo.AutoSize = true;
            this.CultureInfo.Location = new System.Drawing.Point(12, 63);
            this.CultureInfo.Name = "CultureInfo";
            this.CultureInfo.Size = new System.Drawing.Size(61, 13);
            this.CultureInfo.TabIndex = 7;
            this.CultureInfo.Text = "CultureInfo:";
            // 
            // Debug
            // 
            this.Debug.AutoSize = true;
            this.Debug.Location = new System.Drawing.Point(15, 98);
            this.Debug.Name = "Debug";
            this.Debug.Size = new System.Drawing.Size(58, 17);
            this.Debug.TabIndex = 8;
            this.Debug.Text = "Debug";
            this.Debug.UseVisualStyleBackColor = true;
            this.Debug.CheckedChanged += new System.EventHandler(this.Debug_CheckedChanged);
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(130, 39);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(245, 20);
            this.textBox3.TabIndex = 9;
            // 
            // Delimiter
            // 
            this.Delimiter.AutoSize = true;
            this.Delimiter.Location = new System.Drawing.Point(12, 39);
            this.Delimiter.Name = "Delimiter";
            this.Delimiter.Size = new System.Drawing.Size(50, 13);
            this.Delimiter.TabIndex = 10;
            this.Delimiter.Text = "Delimiter:";
            // 
            // Address_Remove_NewLines
            // 
            this.Address_Remove_NewLines.AutoSize = true;
            this.Address_Remove_NewLines.Location = new System.Drawing.Point(15, 121);
            this.Address_Remove_NewLines.Name = "Address_Remove_NewLines";
            this.Address_Remove_NewLines.Size = new System.Drawing.Size(163, 17);
            this.Address_Remove_NewLines.TabIndex = 11;
            this.Address_Remove_NewLines.Text = "Address_Remove_NewLines";
            this.Address_Remove_NewLines.UseVisualStyleBackColor = true;
            this.Address_Remove_NewLines.CheckedChanged += new System.EventHandler(this.Address_Remove_NewLines_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(6, 19);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(81, 17);
            this.radioButton1.TabIndex = 12;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Full Refresh";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // completedforms
            // 
            this.completedforms.Controls.Add(this.textBox4);
            this.completedforms.Controls.Add(this.radioButton2);
            this.completedforms.Controls.Add(this.radioButton1);
            this.completedforms.Location = new System.Drawing.Point(381, 13);
            this.completedforms.Name = "completedforms";
            this.completedforms.Size = new System.Drawing.Size(138, 89);
            this.completedforms.TabIndex = 13;
            this.completedforms.TabStop = false;
            this.completedforms.Text = "completedforms";
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(6, 66);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(100, 20);
            this.textBox4.TabIndex = 14;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(6, 42);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(134, 17);
            this.radioButton2.TabIndex = 13;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "Partial Refresh Append";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // creditrequests
            // 
            this.creditrequests.Controls.Add(this.textBox5);
            this.creditrequests.Controls.Add(this.radioButton3);
            this.creditrequests.Controls.Add(this.radioButton4);
            this.creditrequests.Location = new System.Drawing.Point(381, 108);
            this.creditrequests.Name = "creditrequests";
            this.creditrequests.Size = new System.Drawing.Size(138, 89);
            this.creditrequests.TabIndex = 14;
            this.creditrequests.TabStop = false;
            this.creditrequests.Text = "creditrequests";
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(6, 66);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(100, 20);
            this.textBox5.TabIndex = 14;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(6, 42);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(134, 17);
            this.radioButton3.TabIndex = 13;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "Partial Refresh Append";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(6, 19);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(81, 17);
            this.radioButton4.TabIndex = 12;
            this.radioButton4.TabStop = true;
            this.radioButton4.Text = "Full Refresh";
            this.radioButton4.UseVisualStyleBackColor = true;
            // 
            // invoices
            // 
            this.invoices.Controls.Add(this.textBox6);
            this.invoices.Controls.Add(this.radioButton5);
            this.invoices.Controls.Add(this.radioButton6);
            this.invoices.Location = new System.Drawing.Point(381, 298);
            this.invoices.Name = "invoices";
            this.invoices.Size = new System.Drawing.Size(138, 89);
            this.invoices.TabIndex = 16;
            this.invoices.TabStop = false;
            this.invoices.Text = "invoices";
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(6, 66);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(100, 20);
            this.textBox6.TabIndex = 14;
            // 
            // radioButton5
            // 
            this.radioButton5.AutoSize = true;
            this.radioButton5.Location = new System.Drawing.Point(6, 42);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(134, 17);
            this.radioButton5.TabIndex = 13;
            this.radioButton5.TabStop = true;
            this.radioButton5.Text = "Partial Refresh Append";
            this.radioButton5.UseVisualStyleBackColor = true;
            // 
            // radioButton6
            // 
            this.radioButton6.AutoSize = true;
            this.radioButton6.Location = new System.Drawing.Point(6, 19);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(81, 17);
            this.radioButton6.TabIndex = 12;
            this.radioButton6.TabStop = true;
            this.radioButton6.Text = "Full Refresh";
            this.radioButton6.UseVisualStyleBackColor = true;
            // 
            // interactions
            // 
            this.interactions.Controls.Add(this.textBox7);
            this.interactions.Controls.Add(this.radioButton7);
            this.interactions.Controls.Add(this.radioButton8);
            this.interactions.Location = new System.Drawing.Point(381, 203);
            this.interactions.Name = "interactions";
            this.interactions.Size = new System.Drawing.Size(138, 89);
            this.interactions.TabIndex = 15;
            this.interactions.TabStop = false;
            this.interactions.Text = "interactions";
            // 
            // textBox7
            // 
            this.textBox7.Location = new System.Drawing.Point(6, 66);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(100, 20);
            this.textBox7.TabIndex = 14;
            // 
            // radioButton7
            // 
            this.radioButton7.AutoSize = true;
            this.radioButton7.Location = new System.Drawing.Point(6, 42);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new System.Drawing.Size(134, 17);
            this.radioButton7.TabIndex = 13;
            this.radioButton7.TabStop = true;
            this.radioButton7.Text = "Partial Refresh Append";
            this.radioButton7.UseVisualStyleBackColor = true;
            // 
            // radioButton8
            // 
            this.radioButton8.AutoSize = true;
            this.radioButton8.Location = new System.Drawing.Point(6, 19);
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.Size = new System.Drawing.Size(81, 17);
            this.radioButton8.TabIndex = 12;
            this.radioButton8.TabStop = true;
            this.radioButton8.Text = "Full Refresh";
            this.radioButton8.UseVisualStyleBackColor = true;
            // 
            // products
            // 
            this.products.Controls.Add(this.textBox8);
            this.products.Controls.Add(this.radioButton9);
            this.products.Controls.Add(this.radioButton10);
            this.products.Location = new System.Drawing.Point(527, 298);
            this.products.Name = "products";
            this.products.Size = new System.Drawing.Size(138, 89);
            this.products.TabIndex = 20;
            this.products.TabStop = false;
            this.products.Text = "products";
            // 
            // textBox8
            // 
            this.textBox8.Location = new System.Drawing.Point(6, 66);
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new System.Drawing.Size(100, 20);
            this.textBox8.TabIndex = 14;
            // 
            // radioButton9
            // 
            this.radioButton9.AutoSize = true;
            this.radioButton9.Location = new System.Drawing.Point(6, 42);
            this.radioButton9.Name = "radioButton9";
            this.radioButton9.Size = new System.Drawing.Size(134, 17);
            this.radioButton9.TabIndex = 13;
            this.radioButton9.TabStop = true;
            this.radioButton9.Text = "Partial Refresh Append";
            this.radioButton9.UseVisualStyleBackColor = true;
            // 
            // radioButton10
            // 
            this.radioButton10.AutoSize = true;
            this.radioButton10.Location = new System.Drawing.Point(6, 19);
            this.radioButton10.Name = "radioButton10";
            this.radioButton10.Size = new System.Drawing.Size(81, 17);
            this.radioButton10.TabIndex = 12;
            this.radioButton10.TabStop = true;
            this.radioButton10.Text = "Full Refresh";
            this.radioButton10.UseVisualStyleBackColor = true;
            // 
            // customers
            // 
            this.customers.Controls.Add(this.textBox9);
            this.customers.Controls.Add(this.radioButton11);
            this.customers.Controls.Add(this.radioButton12);
            this.customers.Location = new System.Drawing.Point(527, 203);
            this.customers.Name = "customers";
            this.customers.Size = new System.Drawing.Size(138, 89);
            this.customers.TabIndex = 19;
            this.customers.TabStop = false;
            this.customers.Text = "customers";
            // 
            // textBox9
            // 
            this.textBox9.Location = new System.Drawing.Point(6, 66);
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new System.Drawing.Size(100, 20);
            this.textBox9.TabIndex = 14;
            // 
            // radioButton11
            // 
            this.radioButton11.AutoSize = true;
            this.radioButton11.Location = new System.Drawing.Point(6, 42);
            this.radioButton11.Name = "radioButton11";
            this.radioButton11.Size = new System.Drawing.Size(134, 17);
            this.radioButton11.TabIndex = 13;
            this.radioButton11.TabStop = true;
            this.radioButton11.Text = "Partial Refresh Append";
            this.radioButton11.UseVisualStyleBackColor = true;
            // 
            // radioButton12
            // 
            this.radioButton12.AutoSize = true;
            this.radioButton12.Location = new System.Drawing.Point(6, 19);
            this.radioButton12.Name = "radioButton12";
            this.radioButton12.Size = new System.Drawing.Size(81, 17);
            this.radioButton12.TabIndex = 12;
            this.radioButton12.TabStop = true;
            this.radioButton12.Text = "Full Refresh";
            this.radioButton12.UseVisualStyleBackColor = true;
            // 
            // quotes
            // 
            this.quotes.Controls.Add(this.textBox10);
            this.quotes.Controls.Add(this.radioButton13);
            this.quotes.Controls.Add(this.radioButton14);
            this.quotes.Location = new System.Drawing.Point(527, 108);
            this.quotes.Name = "quotes";
            this.quotes.Size = new System.Drawing.Size(138, 89);
            this.quotes.TabIndex = 18;
            this.quotes.TabStop = false;
            this.quotes.Text = "quotes";
            // 
            // textBox10
            // 
            this.textBox10.Location = new System.Drawing.Point(6, 66);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(100, 20);
            this.textBox10.TabIndex = 14;
            // 
            // radioButton13
            // 
            this.radioButton13.AutoSize = true;
            this.radioButton13.Location = new System.Drawing.Point(6, 42);
            this.radioButton13.Name = "radioButton13";
            this.radioButton13.Size = new System.Drawing.Size(134, 17);
            this.radioButton13.TabIndex = 13;
            this.radioButton13.TabStop = true;
            this.radioButton13.Text = "Partial Refresh Append";
            this.radioButton13.UseVisualStyleBackColor = true;
            // 
            // radioButton14
            // 
            this.radioButton14.AutoSize = true;
            this.radioButton14.Location = new System.Drawing.Point(6, 19);
            this.radioButton14.Name = "radioButton14";
            this.radioButton14.Size = new System.Drawing.Size(81, 17);
            this.radioButton14.TabIndex = 12;
            this.radioButton14.TabStop = true;
            this.radioButton14.Text = "Full Refresh";
            this.radioButton14.UseVisualStyleBackColor = true;
            // 
            // orders
            // 
            this.orders.Controls.Add(this.textBox11);
            this.orders.Controls.Add(this.radioButton15);
            this.orders.Controls.Add(this.radioButton16);
            this.orders.Location = new System.Drawing.Point(527, 13);
            this.orders.Name = "orders";
            this.orders.Size = new System.Drawing.Size(138, 89);
            this.orders.TabIndex = 17;
            this.orders.TabStop = false;
            this.orders.Text = "orders";
            // 
            // textBox11
            // 
            this.textBox11.Location = new System.Drawing.Point(6, 66);
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new System.Drawing.Size(100, 20);
            this.textBox11.TabIndex = 14;
            // 
            // radioButton15
            // 
            this.radioButton15.AutoSize = true;
            this.radioButton15.Location = new System.Drawing.Point(6, 42);
            this.radioButton15.Name = "radioButton15";
            this.radioButton15.Size = new System.Drawing.Size(134, 17);
            this.radioButton15.TabIndex = 13;
            this.radioButton15.TabStop = true;
            this.radioButton15.Text = "Partial Refresh Append";
            this.radioButton15.UseVisualStyleBackColor = true;
            // 
            // radioButton16
            // 
            this.radioButton16.AutoSize = true;
            this.radioButton16.Location = new System.Drawing.Point(6, 19);
            this.radioButton16.Name = "radioButton16";
            this.radioButton16.Size = new System.Drawing.Size(81, 17);
            this.radioButton16.TabIndex = 12;
            this.radioButton16.TabStop = true;
            this.radioButton16.Text = "Full Refresh";
            this.radioButton16.UseVisualStyleBackColor = true;
            // 
            // scheduledvisits
            // 
            this.scheduledvisits.Controls.Add(this.textBox12);
            this.scheduledvisits.Controls.Add(this.radioButton17);
            this.scheduledvisits.Controls.Add(this.radioButton18);
            this.scheduledvisits.Location = new System.Drawing.Point(673, 298);
            this.scheduledvisits.Name = "scheduledvisits";
            this.scheduledvisits.Size = new System.Drawing.Size(138, 89);
            this.scheduledvisits.TabIndex = 24;
            this.scheduledvisits.TabStop = false;
            this.scheduledvisits.Text = "scheduledvisits";
            // 
            // textBox12
            // 
            this.textBox12.Location = new System.Drawing.Point(6, 66);
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new System.Drawing.Size(100, 20);
            this.textBox12.TabIndex = 14;
            // 
            // radioButton17
            // 
            this.radioButton17.AutoSize = true;
            this.radioButton17.Location = new System.Drawing.Point(6, 42);
            this.radioButton17.Name = "radioButton17";
            this.radioButton17.Size = new System.Drawing.Size(134, 17);
            this.radioButton17.TabIndex = 13;
            this.radioButton17.TabStop = true;
            this.radioButton17.Text = "Partial Refresh Append";
            this.radioButton17.UseVisualStyleBackColor = true;
            // 
            // radioButton18
            // 
            this.radioButton18.AutoSize = true;
            this.radioButton18.Location = new System.Drawing.Point(6, 19);
            this.radioButton18.Name = "radioButton18";
            this.radioButton18.Size = new System.Drawing.Size(81, 17);
            this.radioButton18.TabIndex = 12;
            this.radioButton18.TabStop = true;
            this.radioButton18.Text = "Full Refresh";
            this.radioButton18.UseVisualStyleBackColor = true;
            // 
            // prices
            // 
            this.prices.Controls.Add(this.textBox13);
            this.prices.Controls.Add(this.radioButton19);
            this.prices.Controls.Add(this.radioButton20);
            this.prices.Location = new System.Drawing.Point(673, 203);
            this.prices.Name = "prices";
            this.prices.Size = new System.Drawing.Size(138, 89);
            this.prices.TabIndex = 23;
            this.prices.TabStop = false;
            this.prices.Text = "prices";
            // 
            // textBox13
            // 
            this.textBox13.Location = new System.Drawing.Point(6, 66);
            this.textBox13.Name = "textBox13";
            this.textBox13.Size = new System.Drawing.Size(100, 20);
            this.textBox13.TabIndex = 14;
            // 
            // radioButton19
            // 
            this.radioButton19.AutoSize = true;
            this.radioButton19.Location = new System.Drawing.Point(6, 42);
            this.radioButton19.Name = "radioButton19";
            this.radioButton19.Size = new System.Drawing.Size(134, 17);
            this.radioButton19.TabIndex = 13;
            this.radioButton19.TabStop = true;
            this.radioButton19.Text = "Partial Refresh Append";
            this.radioButton19.UseVisualStyleBackColor = true;
            // 
            // radioButton20
            // 
            this.radioButton20.AutoSize = true;
            this.radioButton20.Location = new System.Drawing.Point(6, 19);
            this.radioButton20.Name = "radioButton20";
            this.radioButton20.Size = new System.Drawing.Size(81, 17);
            this.radioButton20.TabIndex = 12;
            this.radioButton20.TabStop = true;
            this.radioButton20.Text = "Full Refresh";
            this.radioButton20.UseVisualStyleBackColor = true;
            // 
            // pricelists
            // 
            this.pricelists.Controls.Add(this.textBox14);
            this.pricelists.Controls.Add(this.radioButton21);
            this.pricelists.Controls.Add(this.radioButton22);
            this.pricelists.Location = new System.Drawing.Point(673, 108);
            this.pricelists.Name = "pricelists";
            this.pricelists.Size = new System.Drawing.Size(138, 89);
            this.pricelists.TabIndex = 22;
            this.pricelists.TabStop = false;
            this.pricelists.Text = "pricelists";
            // 
            // textBox14
            // 
            this.textBox14.Location = new System.Drawing.Point(6, 66);
            this.textBox14.Name = "textBox14";
            this.textBox14.Size = new System.Drawing.Size(100, 20);
            this.textBox14.TabIndex = 14;
            // 
            // radioButton21
            // 
            this.radioButton21.AutoSize = true;
            this.radioButton21.Location = new System.Drawing.Point(6, 42);
            this.radioButton21.Name = "radioButton21";
            this.radioButton21.Size = new System.Drawing.Size(134, 17);
            this.radioButton21.TabIndex = 13;
            this.radioButton21.TabStop = true;
            this.radioButton21.Text = "Partial Refresh Append";
            this.radioButton21.UseVisualStyleBackColor = true;
            // 
            // radioButton22
            // 
            this.radioButton22.AutoSize = true;
            this.radioButton22.Location = new System.Drawing.Point(6, 19);
            this.radioButton22.Name = "radioButton22";
            this.radioButton22.Size = new System.Drawing.Size(81, 17);
            this.radioButton22.TabIndex = 12;
            this.radioButton22.TabStop = true;
            this.radioButton22.Text = "Full Refresh";
            this.radioButton22.UseVisualStyleBackColor = true;
            // 
            // contracts
            // 
            this.contracts.Controls.Add(this.textBox15);
            this.contracts.Controls.Add(this.radioButton23);
            this.contracts.Controls.Add(this.radioButton24);
            this.contracts.Location = new System.Drawing.Point(673, 13);
            this.contracts.Name = "contracts";
            this.contracts.Size = new System.Drawing.Size(138, 89);
            this.contracts.TabIndex = 21;
            this.contracts.TabStop = false;
            this.contracts.Text = "contracts";
            // 
            // textBox15
            // 
            this.textBox15.Location = new System.Drawing.Point(6, 66);
            this.textBox15.Name = "textBox15";
            this.textBox15.Size = new System.Drawing.Size(100, 20);
            this.textBox15.TabIndex = 14;
            // 
            // radioButton23
            // 
            this.radioButton23.AutoSize = true;
            this.radioButton23.Location = new System.Drawing.Point(6, 42);
            this.radioButton23.Name = "radioButton23";
            this.radioButton23.Size = new System.Drawing.Size(134, 17);
            this.radioButton23.TabIndex = 13;
            this.radioButton23.TabStop = true;
            this.radioButton23.Text = "Partial Refresh Append";
            this.radioButton23.UseVisualStyleBackColor = true;
            // 
            // radioButton24
            // 
            this.radioButton24.AutoSize = true;
            this.radioButton24.Location = new System.Drawing.Point(6, 19);
            this.radioButton24.Name = "radioButton24";
            this.radioButton24.Size = new System.Drawing.Size(81, 17);
            this.radioButton24.TabIndex = 12;
            this.radioButton24.TabStop = true;
            this.radioButton24.Text = "Full Refresh";
            this.radioButton24.UseVisualStyleBackColor = true;
            // 
            // users
            // 
            this.users.Controls.Add(this.textBox16);
            this.users.Controls.Add(this.radioButton25);
            this.users.Controls.Add(this.radioButton26);
            this.users.Location = new System.Drawing.Point(819, 298);
            this.users.Name = "users";
            this.users.Size = new System.Drawing.Size(138, 89);
            this.users.TabIndex = 28;
            this.users.TabStop = false;
            this.users.Text = "users";
            // 
            // textBox16
            // 
            this.textBox16.Location = new System.Drawing.Point(6, 66);
            this.textBox16.Name = "textBox16";
            this.textBox16.Size = new System.Drawing.Size(100, 20);
            this.textBox16.TabIndex = 14;
            // 
            // radioButton25
            // 
            this.radioButton25.AutoSize = true;
            this.radioButton25.Location = new System.Drawing.Point(6, 42);
            this.radioButton25.Name = "radioButton25";
            this.radioButton25.Size = new System.Drawing.Size(134, 17);
            this.radioButton25.TabIndex = 13;
            this.radioButton25.TabStop = true;
            this.radioButton25.Text = "Partial Refresh Append";
            this.radioButton25.UseVisualStyleBackColor = true;
            // 
            // radioButton26
            // 
            this.radioButton26.AutoSize = true;
            this.radioButton26.Location = new System.Drawing.Point(6, 19);
            this.radioButton26.Name = "radioButton26";
            this.radioButton26.Size = new System.Drawing.Size(81, 17);
            this.radioButton26.TabIndex = 12;
            this.radioButton26.TabStop = true;
            this.radioButton26.Text = "Full Refresh";
            this.radioButton26.UseVisualStyleBackColor = true;
            // 
            // taxrates
            // 
            this.taxrates.Controls.Add(this.textBox17);
            this.taxrates.Controls.Add(this.radioButton27);
            this.taxrates.Controls.Add(this.radioButton28);
            this.taxrates.Location = new System.Drawing.Point(819, 203);
            this.taxrates.Name = "taxrates";
            this.taxrates.Size = new System.Drawing.Size(138, 89);
            this.taxrates.TabIndex = 27;
            this.taxrates.TabStop = false;
            this.taxrates.Text = "taxrates";
            // 
            // textBox17
            // 
            this.textBox17.Location = new System.Drawing.Point(6, 66);
            this.textBox17.Name = "textBox17";
            this.textBox17.Size = new System.Drawing.Size(100, 20);
            this.textBox17.TabIndex = 14;
            // 
            // radioButton27
            // 
            this.radioButton27.AutoSize = true;
            this.radioButton27.Location = new System.Drawing.Point(6, 42);
            this.radioButton27.Name = "radioButton27";
            this.radioButton27.Size = new System.Drawing.Size(134, 17);
            this.radioButton27.TabIndex = 13;
            this.radioButton27.TabStop = true;
            this.radioButton27.Text = "Partial Refresh Append";
            this.radioButton27.UseVisualStyleBackColor = true;
            // 
            // radioButton28
            // 
            this.radioButton28.AutoSize = true;
            this.radioButton28.Location = new System.Drawing.Point(6, 19);
            this.radioButton28.Name = "radioButton28";
            this.radioButton28.Size = new System.Drawing.Size(81, 17);
            this.radioButton28.TabIndex = 12;
            this.radioButton28.TabStop = true;
            this.radioButton28.Text = "Full Refresh";
            this.radioButton28.UseVisualStyleBackColor = true;
            // 
            // tasks
            // 
            this.tasks.Controls.Add(this.textBox18);
            this.tasks.Controls.Add(this.radioButton29);
            this.tasks.Controls.Add(this.radioButton30);
            this.tasks.Location = new System.Drawing.Point(819, 108);
            this.tasks.Name = "tasks";
            this.tasks.Size = new System.Drawing.Size(138, 89);
            this.tasks.TabIndex = 26;
            this.tasks.TabStop = false;
            this.tasks.Text = "tasks";
            // 
            // textBox18
            // 
            this.textBox18.Location = new System.Drawing.Point(6, 66);
            this.textBox18.Name = "textBox18";
            this.textBox18.Size = new System.Drawing.Size(100, 20);
            this.textBox18.TabIndex = 14;
            // 
            // radioButton29
            // 
            this.radioButton29.AutoSize = true;
            this.radioButton29.Location = new System.Drawing.Point(6, 42);
            this.radioButton29.Name = "radioButton29";
            this.radioButton29.Size = new System.Drawing.Size(134, 17);
            this.radioButton29.TabIndex = 13;
            this.radioButton29.TabStop = true;
            this.radioButton29.Text = "Partial Refresh Append";
            this.radioButton29.UseVisualStyleBackColor = true;
            // 
            // radioButton30
            // 
            this.radioButton30.AutoSize = true;
            this.radioButton30.Location = new System.Drawing.Point(6, 19);
            this.radioButton30.Name = "radioButton30";
            this.radioButton30.Size = new System.Drawing.Size(81, 17);
            this.radioButton30.TabIndex = 12;
            this.radioButton30.TabStop = true;
            this.radioButton30.Text = "Full Refresh";
            this.radioButton30.UseVisualStyleBackColor = true;
            // 
            // stocklevels
            // 
            this.stocklevels.Controls.Add(this.textBox19);
            this.stocklevels.Controls.Add(this.radioButton31);
            this.stocklevels.Controls.Add(this.radioButton32);
            this.stocklevels.Location = new System.Drawing.Point(819, 13);
            this.stocklevels.Name = "stocklevels";
            this.stocklevels.Size = new System.Drawing.Size(138, 89);
            this.stocklevels.TabIndex = 25;
            this.stocklevels.TabStop = false;
            this.stocklevels.Text = "stocklevels";
            // 
            // textBox19
            // 
            this.textBox19.Location = new System.Drawing.Point(6, 66);
            this.textBox19.Name = "textBox19";
            this.textBox19.Size = new System.Drawing.Size(100, 20);
            this.textBox19.TabIndex = 14;
            // 
            // radioButton31
            // 
            this.radioButton31.AutoSize = true;
            this.radioButton31.Location = new System.Drawing.Point(6, 42);
            this.radioButton31.Name = "radioButton31";
            this.radioButton31.Size = new System.Drawing.Size(134, 17);
            this.radioButton31.TabIndex = 13;
            this.radioButton31.TabStop = true;
            this.radioButton31.Text = "Partial Refresh Append";
            this.radioButton31.UseVisualStyleBackColor = true;
            // 
            // radioButton32
            // 
            this.radioButton32.AutoSize = true;
            this.radioButton32.Location = new System.Drawing.Point(6, 19);
            this.radioButton32.Name = "radioButton32";
            this.radioButton32.Size = new System.Drawing.Size(81, 17);
            this.radioButton32.TabIndex = 12;
            this.radioButton32.TabStop = true;
            this.radioButton32.Text = "Full Refresh";
            this.radioButton32.UseVisualStyleBackColor = true;
            // 
            // visitfrequencies
            // 
            this.visitfrequencies.Controls.Add(this.textBox20);
            this.visitfrequencies.Controls.Add(this.radioButton33);
            this.visitfrequencies.Controls.Add(this.radioButton34);
            this.visitfrequencies.Location = new System.Drawing.Point(965, 203);
            this.visitfrequencies.Name = "visitfrequencies";
            this.visitfrequencies.Size = new System.Drawing.Size(138, 89);
            this.visitfrequencies.TabIndex = 31;
            this.visitfrequencies.TabStop = false;
            this.visitfrequencies.Text = "visitfrequencies";
            // 
            // textBox20
            // 
            this.textBox20.Location = new System.Drawing.Point(6, 66);
            this.textBox20.Name = "textBox20";
            this.textBox20.Size = new System.Drawing.Size(100, 20);
            this.textBox20.TabIndex = 14;
            // 
            // radioButton33
            // 
            this.radioButton33.AutoSize = true;
            this.radioButton33.Location = new System.Drawing.Point(6, 42);
            this.radioButton33.Name = "radioButton33";
            this.radioButton33.Size = new System.Drawing.Size(134, 17);
            this.radioButton33.TabIndex = 13;
            this.radioButton33.TabStop = true;
            this.radioButton33.Text = "Partial Refresh Append";
            this.radioButton33.UseVisualStyleBackColor = true;
            // 
            // radioButton34
            // 
            this.radioButton34.AutoSize = true;
            this.radioButton34.Location = new System.Drawing.Point(6, 19);
            this.radioButton34.Name = "radioButton34";
            this.radioButton34.Size = new System.Drawing.Size(81, 17);
            this.radioButton34.TabIndex = 12;
            this.radioButton34.TabStop = true;
            this.radioButton34.Text = "Full Refresh";
            this.radioButton34.UseVisualStyleBackColor = true;
            // 
            // dealgroups
            // 
            this.dealgroups.Controls.Add(this.textBox21);
            this.dealgroups.Controls.Add(this.radioButton35);
            this.dealgroups.Controls.Add(this.radioButton36);
            this.dealgroups.Location = new System.Drawing.Point(965, 108);
            this.dealgroups.Name = "dealgroups";
            this.dealgroups.Size = new System.Drawing.Size(138, 89);
            this.dealgroups.TabIndex = 30;
            this.dealgroups.TabStop = false;
            this.dealgroups.Text = "dealgroups";
            // 
            // textBox21
            // 
            this.textBox21.Location = new System.Drawing.Point(6, 66);
            this.textBox21.Name = "textBox21";
            this.textBox21.Size = new System.Drawing.Size(100, 20);
            this.textBox21.TabIndex = 14;
            // 
            // radioButton35
            // 
            this.radioButton35.AutoSize = true;
            this.radioButton35.Location = new System.Drawing.Point(6, 42);
            this.radioButton35.Name = "radioButton35";
            this.radioButton35.Size = new System.Drawing.Size(134, 17);
            this.radioButton35.TabIndex = 13;
            this.radioButton35.TabStop = true;
            this.radioButton35.Text = "Partial Refresh Append";
            this.radioButton35.UseVisualStyleBackColor = true;
            // 
            // radioButton36
            // 
            this.radioButton36.AutoSize = true;
            this.radioButton36.Location = new System.Drawing.Point(6, 19);
            this.radioButton36.Name = "radioButton36";
            this.radioButton36.Size = new System.Drawing.Size(81, 17);
            this.radioButton36.TabIndex = 12;
            this.radioButton36.TabStop = true;
            this.radioButton36.Text = "Full Refresh";
            this.radioButton36.UseVisualStyleBackColor = true;
            // 
            // warehouses
            // 
            this.warehouses.Controls.Add(this.textBox22);
            this.warehouses.Controls.Add(this.radioButton37);
            this.warehouses.Controls.Add(this.radioButton38);
            this.warehouses.Location = new System.Drawing.Point(965, 13);
            this.warehouses.Name = "warehouses";
            this.warehouses.Size = new System.Drawing.Size(138, 89);
            this.warehouses.TabIndex = 29;
            this.warehouses.TabStop = false;
            this.warehouses.Text = "warehouses";
            // 
            // textBox22
            // 
            this.textBox22.Location = new System.Drawing.Point(6, 66);
            this.textBox22.Name = "textBox22";
            this.textBox22.Size = new System.Drawing.Size(100, 20);
            this.textBox22.TabIndex = 14;
            // 
            // radioButton37
            // 
            this.radioButton37.AutoSize = true;
            this.radioButton37.Location = new System.Drawing.Point(6, 42);
            this.radioButton37.Name = "radioButton37";
            this.radioButton37.Size = new System.Drawing.Size(134, 17);
            this.radioButton37.TabIndex = 13;
            this.radioButton37.TabStop = true;
            this.radioButton37.Text = "Partial Refresh Append";
            this.radioButton37.UseVisualStyleBackColor = true;
            // 
            // radioButton38
            // 
            this.radioButton38.AutoSize = true;
            this.radioButton38.Location = new System.Drawing.Point(6, 19);
            this.radioButton38.Name = "radioButton38";
            this.radioButton38.Size = new System.Drawing.Size(81, 17);
            this.radioButton38.TabIndex = 12;
            this.radioButton38.TabStop = true;
            this.radioButton38.Text = "Full Refresh";
            this.radioButton38.UseVisualStyleBackColor = true;
            // 
            // Save
            // 
            this.Save.Location = new System.Drawing.Point(971, 317);
            this.Save.Name = "Save";
            this.Save.Size = new System.Drawing.Size(140, 58);
            this.Save.TabIndex = 32;
            this.Save.Text = "Save";
            this.Save.UseVisualStyleBackColor = true;
            this.Save.Click += new System.EventHandler(this.Save_Click);
            // 
            // Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1155, 396);
            this.Controls.Add(this.Save);
            this.Controls.Add(this.visitfrequencies);
            this.Controls.Add(this.dealgroups);
            this.Controls.Add(this.warehouses);
            this.Controls.Add(this.users);
            this.Controls.Add(this.taxrates);
            this.Controls.Add(this.tasks);
            this.Controls.Add(this.stocklevels);
            this.Controls.Add(this.scheduledvisits);
            this.Controls.Add(this.prices);
            this.Controls.Add(this.pricelists);
            this.Controls.Add(this.contracts);
            this.Controls.Add(this.products);
            this.Controls.Add(this.customers);
            this.Controls.Add(this.quotes);
            this.Controls.Add(this.orders);
            this.Controls.Add(this.invoices);
            this.Controls.Add(this.interactions);
            this.Controls.Add(this.creditrequests);
            this.Controls.Add(this.completedforms);
            this.Controls.Add(this.Address_Remove_NewLines);
            this.Controls.Add(this.Delimiter);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.Debug);
            this.Controls.Add(this.CultureInfo);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.UseDefaultLocation);
            this.Controls.Add(this.textBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Settings";
            this.Text = "Settings";
            this.completedforms.ResumeLayout(false);
            this.completedforms.PerformLayout();
            this.creditrequests.ResumeLayout(false);
            this.creditrequests.PerformLayout();
            this.invoices.ResumeLayout(false);
            this.invoices.PerformLayout();
            this.interactions.ResumeLayout(false);
            this.interactions.PerformLayout();
            this.products.ResumeLayout(false);
            this.products.PerformLayout();
            this.customers.ResumeLayout(false);
            this.customers.PerformLayout();
            this.quotes.ResumeLayout(false);
            this.quotes.PerformLayout();
            this.orders.ResumeLayout(false);
            this.orders.PerformLayout();
            this.scheduledvisits.ResumeLayout(false);
            this.scheduledvisits.PerformLayout();
            this.prices.ResumeLayout(false);
            this.prices.PerformLayout();
            this.pricelists.ResumeLayout(false);
            this.pricelists.PerformLayout();
            this.contracts.ResumeLayout(false);
            this.contracts.PerformLayout();
            this.users.ResumeLayout(false);
            this.users.PerformLayout();
            this.taxrates.ResumeLayout(false);
            this.taxrates.PerformLayout();
            this.tasks.ResumeLayout(false);
            this.tasks.PerformLayout();
            this.stocklevels.ResumeLayout(false);
            this.stocklevels.PerformLayout();
            this.visitfrequencies.ResumeLayout(false);
            this.visitfrequencies.PerformLayout();
            this.dealgroups.ResumeLayout(false);
            this.dealgroups.PerformLayout();
            this.warehouses.ResumeLayout(false);
            this.warehouses.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
