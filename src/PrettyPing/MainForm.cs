/*
 * Shows a five-column table of addresses, seeded from Data.loadList when the form is built. Add
 * appends a typed address, Ping rebuilds each row from the address and four ping calls, and Save
 * writes the first-column texts back through Data.saveAddresses. All three click handlers capture
 * and share the one list view.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PrettyPing.Classes;

namespace PrettyPing
{
    class MainForm : Form
    {
        public MainForm()
        {
            Width = 700; Height = 400; Text = "PrettyPing";
            ListView list = new ListView() { Left = 10, Top = 10, Width = 660, Height = 300, View = View.Details };
            foreach (String column in new[] { "Address", "Reply From", "Status", "Time (ms)", "Reply" })
                list.Columns.Add(column, 130);
            // A FileNotFoundException from loading leaves the table empty instead of stopping the
            // form from opening.
            try
            {
                foreach (String address in Data.loadList())
                    list.Items.Add(address);
            }
            catch (FileNotFoundException) { }

            Button add = new Button() { Left = 10, Top = 320, Text = "Add" };
            add.Click += (sender, e) =>
            {
                String address = Forms.ShowInput("Address:", "Add Address");
                // When the input helper returns the literal "Bad Address", that text goes to a
                // message box and no row is added.
                if (address == "Bad Address") MessageBox.Show(address);
                else list.Items.Add(address);
            };
            Button ping = new Button() { Left = 100, Top = 320, Text = "Ping" };
            ping.Click += (sender, e) =>
            {
                for (int i = 0; i < list.Items.Count; i++)
                {
                    // Text is the first cell, so a row that was already pinged still gives back
                    // its address.
                    String address = list.Items[i].Text;
                    list.Items[i] = new ListViewItem(new[] { address, PingClasses.pingAddress(address), PingClasses.pingResults(address), PingClasses.pingTime(address), PingClasses.pingUnKnown(address) });
                }
            };
            Button save = new Button() { Left = 190, Top = 320, Text = "Save" };
            save.Click += (sender, e) => { Data.saveAddresses(list.Items.Cast<ListViewItem>().Select(item => item.Text).ToList()); };
            Controls.Add(list);
            Controls.Add(add);
            Controls.Add(ping);
            Controls.Add(save);
        }
    }
}
