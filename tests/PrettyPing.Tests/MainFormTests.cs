/*
 * Drives MainForm through its buttons and checks the table and the saved address list. Press
 * answers dialogs from an Application.Idle handler while a click is still running. Each test
 * starts with the saved file deleted, so loading finds nothing unless the test saves first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PrettyPing.Classes;
using Xunit;

namespace PrettyPing.Tests
{
    public class MainFormTests
    {
        public MainFormTests()
        {
            // xUnit creates a new instance for each test, so this deletion runs before every test.
            File.Delete(Data.saveDir() + "\\AddressList.txt");
        }

        static ListView List(Form form) => form.Controls.OfType<ListView>().Single();

        // Presses the button, types into each "Add Address" dialog it opens and closes any other; returns how many others.
        static int Press(Form form, String text, String typed = "")
        {
            int others = 0;
            EventHandler answer = (sender, e) =>
            {
                // Picks the newest open form that is not a MainForm.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(open => !(open is MainForm));
                if (dialog == null) return;
                if (dialog.Text == "Add Address")
                {
                    dialog.Controls.OfType<TextBox>().Single().Text = typed;
                    dialog.Controls.OfType<Button>().Single().PerformClick();
                }
                else { others++; dialog.Close(); }
            };
            // Idle is raised only by a running message loop, so the handler acts only while a
            // dialog opened by the click pumps messages. It is removed once the click returns.
            Application.Idle += answer;
            form.Controls.OfType<Button>().Single(button => button.Text == text).PerformClick();
            Application.Idle -= answer;
            return others;
        }

        [Fact]
        public void StartListsSavedAddresses()
        {
            Data.saveAddresses(new List<String> { "localhost", "127.0.0.1" });
            Assert.Equal(new[] { "localhost", "127.0.0.1" }, List(new MainForm()).Items.Cast<ListViewItem>().Select(item => item.Text));
        }

        [Fact]
        public void StartWithNothingSavedIsEmpty()
        {
            Assert.Empty(List(new MainForm()).Items);
        }

        [Fact]
        public void AddThenPingFillsTheRow()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                Assert.Equal(0, Press(form, "Add", "127.0.0.1"));
                // Adding with nothing typed should raise exactly one other dialog and add no row.
                Assert.Equal(1, Press(form, "Add"));
                Assert.Single(List(form).Items);
                Press(form, "Ping");
                Press(form, "Ping");
                String[] row = List(form).Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(cell => cell.Text).ToArray();
                Assert.Equal(5, row.Length);
                Assert.Equal(new[] { "127.0.0.1", "127.0.0.1", "Success" }, row.Take(3));
                // The fourth cell, the time, must parse as a whole number.
                Assert.True(long.TryParse(row[3], out _));
            }
        }

        [Fact]
        public void SaveWritesTheAddressesInOrder()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                Press(form, "Add", "127.0.0.1");
                Press(form, "Add", "localhost");
                Press(form, "Save");
                Assert.Equal(new[] { "127.0.0.1", "localhost" }, Data.loadList());
            }
        }
    }
}
