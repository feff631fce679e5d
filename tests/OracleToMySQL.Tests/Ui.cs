using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace OracleToMySQL.Tests
{
    // Drives the program's windows as a user would: one UI thread for the whole run, clicks posted to it,
    // and the program's modal message boxes answered by the test.
    static class Ui
    {
        /// <summary>
        /// Started once, on first use of Ui, and kept for the whole run.
        /// </summary>
        static readonly Control host = StartUiThread();

        static Control StartUiThread()
        {
            Control control = null;
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                control = new Control();
                // Reading Handle creates the handle on this thread; Invoke on host fails until it
                // exists.
                IntPtr handle = control.Handle;
                ready.Set();
                // A message loop with no main form, so closing program windows never stops it.
                Application.Run();
            });
            // Windows Forms needs a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            // A background thread, so the loop never keeps the test process alive.
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            return control;
        }

        // Shows the first window, as Program does.
        public static void Show(Func<Form> create)
        {
            host.BeginInvoke((Action)(() => create().Show()));
        }

        public static T WaitFor<T>(Func<T> find, int seconds = 60) where T : class
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                T found = null;
                // An InvalidOperationException, such as OpenForms changing while it is read,
                // counts as not found yet.
                try { found = On(host, find); } catch (InvalidOperationException) { }
                if (found != null) return found;
                Thread.Sleep(100);
            }
            // Lists each open form with its message text, + or - for visible and e or d for
            // enabled.
            throw new TimeoutException("Not seen in " + seconds + " s. Open: " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + ":" + f.Name + ":" + f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f) + (f.Visible ? "+" : "-") + (f.Enabled ? "e" : "d"))));
        }

        public static List<Form> Forms()
        {
            // Hidden forms are left out, so a closed window that is not yet disposed is not found.
            return Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
        }

        public static Form Window(string name)
        {
            // The latest window of that name, so one left from an earlier step is not picked.
            return WaitFor(() => Forms().LastOrDefault(f => f.Name == name));
        }

        public static T On<T>(Control control, Func<T> work)
        {
            // Blocks until work has run on the control's thread; a modal loop there still runs it.
            return (T)control.Invoke(work);
        }

        public static void On(Control control, Action work)
        {
            control.Invoke(work);
        }

        public static T Get<T>(Form form, string name) where T : Control
        {
            // Throws unless exactly one control in the form has that name.
            return On(form, () => (T)form.Controls.Find(name, true).Single());
        }

        public static void Type(Form form, string name, string text)
        {
            On(form, () => { Get<Control>(form, name).Text = text; });
        }

        // Clicks without waiting, as the click may open a modal window.
        public static void Click(Form form, string name)
        {
            Button button = Get<Button>(form, name);
            form.BeginInvoke((Action)(() => button.PerformClick()));
        }

        // Waits for the program's message box, answers it with the button of that text, and returns its message.
        public static string Answer(string button)
        {
            Form box = WaitFor(() => Forms().LastOrDefault(f => f.GetType().Name == "MessageBoxForm"));
            // The message is read from a non-public field of the box form.
            string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            // Mnemonic & marks are dropped before comparing; the wait covers buttons not added
            // yet.
            Button answer = WaitFor(() => box.Controls.OfType<Button>().SingleOrDefault(b => b.Text.Replace("&", "") == button));
            box.BeginInvoke((Action)(() => answer.PerformClick()));
            // Waiting until the box is hidden keeps the next Answer from finding it again.
            WaitFor(() => box.Visible ? null : box);
            return text;
        }

        // Fills the login window with the sample's accounts (MariaDB plays both servers) and clicks Connect.
        public static Form Login(string oraclePassword, string oraclePort = "3306")
        {
            Show(() => new LoginPanel());
            Form login = Window("LoginPanel");
            Type(login, "Oracle_server_Port_txt", oraclePort);
            Type(login, "Oracle_server_user_name_txt", "hr");
            Type(login, "Oracle_server_password_txt", oraclePassword);
            Type(login, "txtmyid", "converter");
            Type(login, "txtmypass", "converter");
            Click(login, "btnnext");
            return login;
        }

        // Logs in, picks the rule and goes on to the tables, as the user does.
        public static Form Tables(string rule)
        {
            Login("hr");
            Form rules = Window("Conversion_Rule");
            On(rules, () => { Get<RadioButton>(rules, rule).Checked = true; });
            Click(rules, "btnnext");
            Form tables = Window("Manual_Process");
            CheckedListBox list = Get<CheckedListBox>(tables, "chktb");
            // Ready only once tables are listed and the Please_Wait window is gone.
            WaitFor(() => list.Items.Count > 0 && Forms().All(f => f.Name != "Please_Wait") ? list : null);
            return tables;
        }

        // Opens and closes the window's help and support dialog, then its order dialog.
        public static void ContactAndBuy(Form window, string buy)
        {
            Click(window, "Contact");
            Form contact = Window("Contact_us");
            Assert.Equal("Help and Support", On(contact, () => contact.Text));
            Click(contact, "button1");
            WaitFor(() => contact.Visible ? null : contact);
            Click(window, buy);
            Form order = Window("BuyNow");
            Assert.Equal("Order Online", On(order, () => order.Text));
            Click(order, "button1");
            WaitFor(() => order.Visible ? null : order);
        }

        // Ends the windows a test left open, without the program's exit questions.
        public static void CloseAll()
        {
            // Newest first, so dialogs go before the windows that opened them; the list is copied
            // because disposing changes OpenForms.
            foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToList())
            {
                On(form, () =>
                {
                    ((EventHandlerList)typeof(Component).GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Dispose();
                    form.Dispose();
                });
            }
        }
    }
}
