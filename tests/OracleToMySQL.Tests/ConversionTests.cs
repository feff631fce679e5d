/*
 * Drives the converter's windows end to end and checks, through information_schema queries, what
 * lands in the MySQL destination. Each test reaches the tables window under one of the three
 * conversion rules, ticks tables, types a destination name and presses Convert. It then compares
 * the closing message and the created tables, columns, keys and rows. The expected results follow
 * the demo limits: ten rows per table where data is converted, and only part of the ticked tables
 * where just definitions are.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace OracleToMySQL.Tests
{
    public class ConversionTests : IDisposable
    {
        /// <summary>
        /// xUnit builds one instance of this class per test and disposes it afterwards, so this
        /// runs after every test, whether it passed or failed.
        /// </summary>
        public void Dispose() { Ui.CloseAll(); }

        // Ticks every table, types the destination and converts, as the user does; returns the closing message.
        static string Convert(Form tables, string database)
        {
            // The destination is dropped first, so that every run starts without a database of
            // that name and no table left by an earlier run can raise an "already exists" error.
            Db.Column("DROP DATABASE IF EXISTS `" + database + "`");
            Ui.Click(tables, "button1");
            Ui.Type(tables, "destdb_name", database);
            Ui.Click(tables, "btnconvert");
            return Ui.Answer("OK");
        }

        /// <summary>
        /// Each index becomes TABLE.INDEX, with "!" when it is unique (NON_UNIQUE is 0), then its
        /// columns in key order, with "/n" for a prefix of n characters. For example,
        /// DEPARTMENTS.dept_location_ix(LOCATION/255) is a non-unique index on the first 255
        /// characters of LOCATION.
        /// </summary>
        static string Keys(string database)
        {
            return string.Join(" ", Db.Column("SELECT CONCAT(TABLE_NAME, '.', INDEX_NAME, IF(NON_UNIQUE, '', '!'), '(', GROUP_CONCAT(CONCAT(COLUMN_NAME, IFNULL(CONCAT('/', SUB_PART), '')) ORDER BY SEQ_IN_INDEX), ')') FROM information_schema.STATISTICS WHERE TABLE_SCHEMA = '" + database + "' GROUP BY TABLE_NAME, INDEX_NAME, NON_UNIQUE ORDER BY TABLE_NAME, INDEX_NAME"));
        }

        /// <summary>
        /// information_schema.TABLES lists views as well as tables, so a converted view such as
        /// EMP_VIEW appears among the names.
        /// </summary>
        static string Tables(string database)
        {
            return string.Join(" ", Db.Column("SELECT TABLE_NAME FROM information_schema.TABLES WHERE TABLE_SCHEMA = '" + database + "' ORDER BY TABLE_NAME"));
        }

        [Fact]
        public void The_tables_list_shows_the_schema_tables_and_hands_on_its_views()
        {
            // The list holds only tables. The one view is kept out of it and handed on through
            // connection_check instead.
            Form tables = Ui.Tables("rbDefinitionAndData");
            CheckedListBox list = Ui.Get<CheckedListBox>(tables, "chktb");
            Assert.Equal(new[] { "DEPARTMENTS", "EMPLOYEES", "PROJECTS" }, Ui.On(tables, () => list.Items.Cast<string>().ToArray()));
            Assert.Equal(1, connection_check.total_views);
            Assert.Equal("EMP_VIEW", connection_check.NextFormsArrayList[0]);
        }

        [Fact]
        public void An_oracle_error_while_listing_the_tables_is_shown()
        {
            Ui.Login("hr");
            Form rules = Ui.Window("Conversion_Rule");
            // The password is changed after login but before Next, so the connection that lists
            // the tables fails, and MariaDB's own text reaches the message box.
            connection_check.Oracle_Password_details = "wrong";
            Ui.Click(rules, "btnnext");
            Assert.Contains("Access denied for user 'hr'", Ui.Answer("OK"));
            Form tables = Ui.Window("Manual_Process");
            // After the error the list stays empty rather than half filled.
            Assert.Equal(0, Ui.On(tables, () => Ui.Get<CheckedListBox>(tables, "chktb").Items.Count));
        }

        [Fact]
        public void Definitions_and_data_convert_tables_views_keys_indexes_and_ten_rows()
        {
            Form tables = Ui.Tables("rbDefinitionAndData");
            Assert.Equal("Oracle to MySQL Conversion completed Successfully.", Convert(tables, "hr_full"));

            Assert.Equal("DEPARTMENTS EMPLOYEES EMP_VIEW PROJECTS", Tables("hr_full"));
            // Oracle numbers arrive as double, dates as datetime, and the long text column as
            // longtext, while the NOT NULL of LAST_NAME and EMP_ID is kept.
            Assert.Equal("EMP_ID:double:NO FIRST_NAME:varchar(20):YES LAST_NAME:varchar(25):NO HIRE_DATE:datetime:YES SALARY:double:YES DEPT_ID:double:YES NOTES:longtext:YES",
                string.Join(" ", Db.Column("SELECT CONCAT(COLUMN_NAME, ':', COLUMN_TYPE, ':', IS_NULLABLE) FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = 'hr_full' AND TABLE_NAME = 'EMPLOYEES' ORDER BY ORDINAL_POSITION")));
            // Primary, unique and plain indexes come across with their names, and the text column
            // LOCATION is indexed on a 255-character prefix, alone and as the first part of
            // dept_place_ix.
            Assert.Equal("DEPARTMENTS.dept_location_ix(LOCATION/255) DEPARTMENTS.dept_name_uq!(DEPT_NAME) DEPARTMENTS.dept_place_ix(LOCATION/255,DEPT_NAME) DEPARTMENTS.PRIMARY!(DEPT_ID) "
                + "EMPLOYEES.EMP_DEPT_FK(DEPT_ID) EMPLOYEES.emp_name_ix(LAST_NAME,FIRST_NAME) EMPLOYEES.PRIMARY!(EMP_ID) PROJECTS.PRIMARY!(PROJ_ID)", Keys("hr_full"));
            Assert.Equal("EMP_DEPT_FK EMPLOYEES DEPARTMENTS", Db.Value("SELECT CONCAT(CONSTRAINT_NAME, ' ', TABLE_NAME, ' ', REFERENCED_TABLE_NAME) FROM information_schema.REFERENTIAL_CONSTRAINTS WHERE CONSTRAINT_SCHEMA = 'hr_full'"));

            // Ten rows each, in the table and in the view, because the demo stops at ten.
            Assert.Equal("10", Db.Value("SELECT COUNT(*) FROM hr_full.EMPLOYEES"));
            Assert.Equal("10", Db.Value("SELECT COUNT(*) FROM hr_full.EMP_VIEW"));
            // Double quotes, an apostrophe, a backslash and a fractional salary survive the copy
            // unchanged.
            Assert.Equal("1|King|2003-06-17 00:00:00|24000.5|Says \"hi\" and it's fine", Db.Value("SELECT CONCAT_WS('|', EMP_ID, LAST_NAME, HIRE_DATE, SALARY, NOTES) FROM hr_full.EMPLOYEES WHERE EMP_ID = 1"));
            Assert.Equal("2005-09-21 13:45:10|C:\\temp", Db.Value("SELECT CONCAT_WS('|', HIRE_DATE, NOTES) FROM hr_full.EMPLOYEES WHERE EMP_ID = 2"));
            // Two departments: the trailing bar is the second, whose LOCATION is NULL or empty,
            // turned into '' by IFNULL.
            Assert.Equal("O'Brien House, 1 Main St.|", Db.Value("SELECT GROUP_CONCAT(IFNULL(LOCATION, '') ORDER BY DEPT_ID SEPARATOR '|') FROM hr_full.DEPARTMENTS"));
            Assert.Equal("125000.75|89504E47", Db.Value("SELECT CONCAT_WS('|', BUDGET, HEX(LOGO)) FROM hr_full.PROJECTS"));

            CheckedListBox list = Ui.Get<CheckedListBox>(tables, "chktb");
            // Once the conversion has finished, no table stays ticked.
            Assert.Equal(0, Ui.On(tables, () => list.CheckedItems.Count));
        }

        [Fact]
        public void Definitions_only_convert_half_of_the_ticked_tables_with_keys_and_no_rows()
        {
            Assert.Equal("Oracle to MySQL Conversion completed Successfully.", Convert(Ui.Tables("rbDefinitionOnly"), "hr_definitions"));

            // Of the three ticked tables two are created, so half of three is rounded up here. The
            // view is not created either.
            Assert.Equal("DEPARTMENTS EMPLOYEES", Tables("hr_definitions"));
            Assert.Equal("DEPARTMENTS.dept_location_ix(LOCATION/255) DEPARTMENTS.dept_name_uq!(DEPT_NAME) DEPARTMENTS.dept_place_ix(LOCATION/255,DEPT_NAME) DEPARTMENTS.PRIMARY!(DEPT_ID) "
                + "EMPLOYEES.EMP_DEPT_FK(DEPT_ID) EMPLOYEES.emp_name_ix(LAST_NAME,FIRST_NAME) EMPLOYEES.PRIMARY!(EMP_ID)", Keys("hr_definitions"));
            Assert.Equal("0", Db.Value("SELECT COUNT(*) FROM hr_definitions.EMPLOYEES"));
            Assert.Equal("0", Db.Value("SELECT COUNT(*) FROM hr_definitions.DEPARTMENTS"));
        }

        [Fact]
        public void Skip_indexes_converts_tables_and_ten_rows_without_keys()
        {
            Assert.Equal("Oracle to MySQL Conversion completed Successfully.", Convert(Ui.Tables("rbSkipIndex"), "hr_skip"));

            Assert.Equal("DEPARTMENTS EMPLOYEES EMP_VIEW PROJECTS", Tables("hr_skip"));
            // No index of any kind is created, not even a primary key, and the next line shows
            // that no foreign key is created either.
            Assert.Equal("", Keys("hr_skip"));
            Assert.Equal("0", Db.Value("SELECT COUNT(*) FROM information_schema.REFERENTIAL_CONSTRAINTS WHERE CONSTRAINT_SCHEMA = 'hr_skip'"));
            Assert.Equal("10", Db.Value("SELECT COUNT(*) FROM hr_skip.EMPLOYEES"));
            Assert.Equal("1|King|2003-06-17 00:00:00|24000.5|Says \"hi\" and it's fine", Db.Value("SELECT CONCAT_WS('|', EMP_ID, LAST_NAME, HIRE_DATE, SALARY, NOTES) FROM hr_skip.EMPLOYEES WHERE EMP_ID = 1"));
            Assert.Equal("2005-09-21 13:45:10|C:\\temp", Db.Value("SELECT CONCAT_WS('|', HIRE_DATE, NOTES) FROM hr_skip.EMPLOYEES WHERE EMP_ID = 2"));
            Assert.Equal("125000.75|89504E47", Db.Value("SELECT CONCAT_WS('|', BUDGET, HEX(LOGO)) FROM hr_skip.PROJECTS"));
        }

        [Theory]
        [InlineData("rbDefinitionAndData")]
        [InlineData("rbSkipIndex")]
        public void Fractions_keep_their_value_where_the_decimal_separator_is_a_comma(string rule)
        {
            Db.Column("DROP DATABASE IF EXISTS `hr_comma`");
            Form tables = Ui.Tables(rule);
            Ui.Click(tables, "button1");
            Ui.Type(tables, "destdb_name", "hr_comma");
            Button convert = Ui.Get<Button>(tables, "btnconvert");
            // BeginInvoke runs the click on the window's own thread, where the conversion runs,
            // with de-DE as the culture, so a comma is the decimal separator there. The finally
            // block restores the culture, and BeginInvoke returns at once, so the test moves on
            // while the conversion is still running.
            tables.BeginInvoke((Action)(() =>
            {
                CultureInfo before = Thread.CurrentThread.CurrentCulture;
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                try { convert.PerformClick(); }
                finally { Thread.CurrentThread.CurrentCulture = before; }
            }));
            Assert.Equal("Oracle to MySQL Conversion completed Successfully.", Ui.Answer("OK"));
            // Under a comma culture 24000.5 must not be read as 240005 or cut to 24000, and the
            // date must keep its order.
            Assert.Equal("24000.5|2003-06-17 00:00:00", Db.Value("SELECT CONCAT_WS('|', SALARY, HIRE_DATE) FROM hr_comma.EMPLOYEES WHERE EMP_ID = 1"));
            Assert.Equal("125000.75", Db.Value("SELECT BUDGET FROM hr_comma.PROJECTS"));
        }

        // A table that stands already, and rows that the MySQL account may not insert, are named in the closing message.
        [Theory]
        [InlineData("rbDefinitionOnly", "DEPARTMENTS: Table 'DEPARTMENTS' already exists\n")]
        [InlineData("rbDefinitionAndData", "DEPARTMENTS: Table 'DEPARTMENTS' already exists\nEMPLOYEES: INSERT command denied to user 'definer'@'localhost' for table `hr_refused`.`EMPLOYEES`\n"
            + "PROJECTS: INSERT command denied to user 'definer'@'localhost' for table `hr_refused`.`PROJECTS`\nEMP_VIEW: INSERT command denied to user 'definer'@'localhost' for table `hr_refused`.`EMP_VIEW`\n")]
        public void What_MySQL_refuses_is_reported_at_the_end(string rule, string refused)
        {
            // The tables window is opened before the destination and the MySQL account are
            // prepared, so only the conversion runs as the account named definer.
            Form tables = Ui.Tables(rule);
            Db.Column("DROP DATABASE IF EXISTS `hr_refused`");
            Db.Column("CREATE DATABASE `hr_refused`");
            // An existing DEPARTMENTS table makes its creation fail. With data, every later insert
            // is refused for lack of INSERT rights, and errors are listed in the order tables,
            // then views.
            Db.Column("CREATE TABLE `hr_refused`.`DEPARTMENTS` (ID INT)");
            connection_check.mysqlusername_details = "definer";
            connection_check.mysqlpassword_details = "definer";
            Ui.Click(tables, "button1");
            Ui.Type(tables, "destdb_name", "hr_refused");
            Ui.Click(tables, "btnconvert");
            Assert.Equal("Oracle to MySQL Conversion completed with errors:\n" + refused, Ui.Answer("OK"));
        }

        [Fact]
        public void An_empty_destination_or_no_ticked_table_converts_nothing()
        {
            Db.Column("DROP DATABASE IF EXISTS `hr_none`");
            Form tables = Ui.Tables("rbDefinitionAndData");
            Ui.Click(tables, "button1");
            Ui.Click(tables, "btnconvert");
            // The destination name is checked before the ticks: with every table ticked and no
            // name, the name is asked for first.
            Assert.Equal("Please enter destination database name.", Ui.Answer("OK"));
            Ui.Click(tables, "button2");
            Ui.Type(tables, "destdb_name", "hr_none");
            Ui.Click(tables, "btnconvert");
            Assert.Equal("Please select table(s) to convert.", Ui.Answer("OK"));
            // Neither refusal creates the destination database.
            Assert.Null(Db.Value("SHOW DATABASES LIKE 'hr_none'"));
        }

        [Fact]
        public void A_destination_that_MySQL_refuses_shows_its_error_and_converts_nothing()
        {
            Form tables = Ui.Tables("rbDefinitionAndData");
            Ui.Click(tables, "button1");
            // A backtick in the name breaks MySQL's quoted identifier, so MySQL reports a syntax
            // error.
            Ui.Type(tables, "destdb_name", "hr`bad");
            Ui.Click(tables, "btnconvert");
            Assert.Contains("You have an error in your SQL syntax", Ui.Answer("OK"));
            // The window stays usable, with Convert enabled and all three ticks kept, so the user
            // can correct the name and try again.
            Assert.True(Ui.On(tables, () => Ui.Get<Button>(tables, "btnconvert").Enabled));
            Assert.Equal(3, Ui.On(tables, () => Ui.Get<CheckedListBox>(tables, "chktb").CheckedItems.Count));
        }

        [Fact]
        public void Select_all_and_unselect_all_tick_and_untick_every_table()
        {
            Form tables = Ui.Tables("rbDefinitionAndData");
            CheckedListBox list = Ui.Get<CheckedListBox>(tables, "chktb");
            Ui.Click(tables, "button1");
            // Select All ticks all three tables, and Unselect All clears all three ticks.
            Ui.WaitFor(() => list.CheckedItems.Count == 3 ? list : null);
            Ui.Click(tables, "button2");
            Ui.WaitFor(() => list.CheckedItems.Count == 0 ? list : null);
        }

        [Fact]
        public void Stop_asks_and_ends_the_run()
        {
            Db.Column("DROP DATABASE IF EXISTS `hr_stop`");
            Form tables = Ui.Tables("rbDefinitionAndData");
            Ui.Click(tables, "button1");
            Ui.Type(tables, "destdb_name", "hr_stop");
            Ui.Click(tables, "btnconvert");
            Button stop = Ui.Get<Button>(tables, "button5");
            // Stop only becomes visible once the conversion is running.
            Ui.WaitFor(() => stop.Visible ? stop : null);
            Ui.Click(tables, "button5");
            Assert.Equal("Do you want to stop conversion?", Ui.Answer("Yes"));
            // A stopped run still ends with the success message, and tables not yet reached, such
            // as PROJECTS, are never created.
            Assert.Equal("Oracle to MySQL Conversion completed Successfully.", Ui.Answer("OK"));
            Assert.DoesNotContain("PROJECTS", Tables("hr_stop"));
        }

        [Fact]
        public void Back_returns_to_the_conversion_rule()
        {
            Form tables = Ui.Tables("rbDefinitionAndData");
            Ui.Click(tables, "Back_btn");
            Form rules = Ui.WaitFor(() => Ui.Forms().FirstOrDefault(f => f.Name == "Conversion_Rule"));
            // Back hides the tables window and brings back the conversion rule window with Next
            // enabled.
            Assert.False(Ui.On(tables, () => tables.Visible));
            Assert.True(Ui.On(rules, () => Ui.Get<Button>(rules, "btnnext").Enabled));
        }

        [Fact]
        public void Contact_and_buy_open_their_dialogs()
        {
            Form tables = Ui.Tables("rbDefinitionAndData");
            // button3 is the Buy Now button.
            Ui.ContactAndBuy(tables, "button3");
        }

        [Fact]
        public void An_interval_column_is_made_ready_for_its_value()
        {
            DataTable table = new DataTable();
            table.Columns.Add("SPAN", typeof(long));
            table.Columns.Add("NAME", typeof(string));
            // The method takes the table by ref and changes column types in place. A long column
            // becomes ValueType, while a string column keeps its type.
            new Manual_Process().Data_table_Datatype_change(ref table);
            Assert.Equal(typeof(ValueType), table.Columns["SPAN"].DataType);
            Assert.Equal(typeof(string), table.Columns["NAME"].DataType);
        }
    }
}
