/*
 * Drives the login window through Ui and checks where each attempt leads: on to the conversion
 * rule, to a message box that keeps the window open, or to a filled schema list. Tests run one at
 * a time because they share Ui's single UI thread and the open-forms list, and Dispose clears
 * every window after each test so none carries into the next.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OracleToMySQL.Tests
{
    public class LoginTests : System.IDisposable
    {
        public void Dispose() { Ui.CloseAll(); }

        [Fact]
        public void Connect_goes_on_to_the_conversion_rule()
        {
            Form login = Ui.Login("hr");
            Ui.Window("Conversion_Rule");
            // A successful login hides the login window rather than closing it.
            Assert.False(Ui.On(login, () => login.Visible));
            // The connection details land in static fields, so they outlive the window.
            Assert.Equal("HR", connection_check.Oracle_Schema_name_details);
            Assert.Equal("converter", connection_check.mysqlusername_details);
        }

        [Fact]
        public void Refresh_lists_the_schemas()
        {
            Ui.Show(() => new LoginPanel());
            Form login = Ui.Window("LoginPanel");
            Ui.Type(login, "Oracle_server_Port_txt", "3306");
            Ui.Type(login, "Oracle_server_user_name_txt", "hr");
            Ui.Type(login, "Oracle_server_password_txt", "hr");
            Ui.Click(login, "Schema_refresh_btn");
            ComboBox schemas = Ui.Get<ComboBox>(login, "Oracle_Schema_cmb");
            // Refresh is only posted to the UI thread, so the test polls until the list fills.
            Ui.WaitFor(() => schemas.Items.Count > 0 ? schemas : null);
            Assert.Equal(new[] { "HR" }, Ui.On(login, () => schemas.Items.Cast<string>().ToArray()));
            Assert.Equal("HR", Ui.On(login, () => schemas.Text));
        }

        [Fact]
        public void A_wrong_oracle_password_shows_the_server_message_and_stays()
        {
            Form login = Ui.Login("wrong");
            // The message comes from the server, here the same MariaDB that plays Oracle.
            Assert.Contains("Access denied for user 'hr'", Ui.Answer("OK"));
            Assert.True(Ui.On(login, () => login.Visible));
            Assert.DoesNotContain(Ui.Forms(), f => f.Name == "Conversion_Rule");
        }

        [Fact]
        public void An_oracle_port_that_is_not_a_number_shows_a_message_and_a_right_port_then_logs_in()
        {
            Form login = Ui.Login("hr", "abc");
            Assert.Equal("The port in the address of the Oracle server is not a number.", Ui.Answer("OK"));
            Assert.True(Ui.On(login, () => login.Visible));
            // The same window takes a second try after the message.
            Ui.Type(login, "Oracle_server_Port_txt", "3306");
            Ui.Click(login, "btnnext");
            Ui.Window("Conversion_Rule");
        }

        [Fact]
        public void Contact_and_buy_open_their_dialogs()
        {
            Ui.Show(() => new LoginPanel());
            Form login = Ui.Window("LoginPanel");
            Ui.ContactAndBuy(login, "button1");
        }

        [Fact]
        public void An_empty_field_shows_its_message()
        {
            Ui.Show(() => new LoginPanel());
            Form login = Ui.Window("LoginPanel");
            Ui.Type(login, "txtmyid", "converter");
            Ui.Type(login, "txtmypass", "converter");
            // The MySQL account is filled and the service name cleared, and the program names the
            // service name in its message.
            Ui.Type(login, "Oracle_Service_name", "");
            Ui.Click(login, "btnnext");
            Assert.Equal("Please provide Oracle Service name.", Ui.Answer("OK"));
            Assert.True(Ui.On(login, () => login.Visible));
        }
    }
}
