/*
 * Lets the user activate the application with a key checked against a MySQL database through
 * stored procedures, and records the result in the registry through ModifyRegistry. The
 * constructor reads the stored key type to decide whether the form is locked as activated or
 * titled as trial. A button click runs Active, which validates the key with CheckKey and then
 * calls UpdateActivation to record this machine's MAC address. Connect is shared by both: each
 * call replaces the con field with a newly opened connection.
 */
using System;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MySql.Data.MySqlClient;
using Registrys;

namespace WpfApplication1
{
    public partial class activation : Window
    {
        /// <summary>
        /// Reassigned by every Connect call; Active closes its own connection before
        /// UpdateActivation replaces it.
        /// </summary>
        MySqlConnection con;
        ModifyRegistry obj = new ModifyRegistry();
        /// <summary>
        /// Used only by CheckActivation when no key type has been stored yet.
        /// </summary>
        Window1 db = new Window1();
        public activation()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because CheckActivation sets txtSerialKey and
            // button1.
            CheckActivation();
        }
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // Whitespace-only input is rejected here, while Active itself only rejects an exactly
            // empty string.
            if (txtSerialKey.Text.ToString().Trim() != "")
            {
                Active();
            }
            else
            {
                MessageBox.Show("Please enter the activation key.", "Warning", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        public void Active()
        {
            try
            {
                if (txtSerialKey.Text != "")
                {
                    string connect = Connect();
                    // Connect returns "error" on failure, in which case no message is shown and
                    // only the finally block runs.
                    if (connect == "")
                    {
                        MySqlCommand cmd = new MySqlCommand("CheckKey", con);
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("p_Key", txtSerialKey.Text);
                        MySqlDataAdapter adpt = new MySqlDataAdapter(cmd);
                        DataTable dt = new DataTable();
                        adpt.Fill(dt);
                        // An empty result means the procedure matched no key.
                        if (dt.Rows.Count > 0)
                        {
                            con.Close();
                            // Column 0 equal to "1" is the validity flag; column 2 is passed on as
                            // the key and column 1 as the number of days until expiry.
                            if (dt.Rows[0][0].ToString() == "1")
                            {
                                int value = UpdateActivation(Helper.WindowsVersion.GetMac().ToString(), "iCleanerPro",dt.Rows[0][2].ToString());
                                // Zero rows affected counts as a failed activation, so nothing is
                                // written to the registry.
                                if (value > 0)
                                {
                                    MessageBox.Show("iCleaner Pro activated successfully.", "Activated", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                    // "A" is the value CheckActivation tests to lock the form on
                                    // later openings.
                                    obj.Write("KeyType", "A");
                                    obj.Write("ActivationDate", DateTime.Now.ToString());
                                    // For example, if column 1 holds 30, ExpirationDate is stored
                                    // as the current time plus 30 days, formatted with the current
                                    // culture.
                                    obj.Write("ExpirationDate", DateTime.Now.AddDays(Convert.ToInt32(dt.Rows[0][1])).ToString());
                                    this.Close();
                                }
                                else
                                {
                                    MessageBox.Show("Please enter the valid Activation Key.", "", MessageBoxButton.OK, MessageBoxImage.Hand);
                                }
                            }
                            else
                            {
                                MessageBox.Show("Please enter the valid Activation Key.", "", MessageBoxButton.OK, MessageBoxImage.Hand);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Please enter the valid Activation Key.", "", MessageBoxButton.OK, MessageBoxImage.Hand);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Please enter the valid Activation Key.", "", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
            catch
            {
                con.Close();
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Returns "" once the connection named "icleaner" in the config file is open, or "error"
        /// if any exception occurs.
        /// </summary>
        public string Connect()
        {
            string msg = "";
            try
            {
                con = new MySqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["icleaner"].ConnectionString);
                con.Open();
                return msg;
            }
            catch
            {
                msg = "error";
                return msg;
            }
        }

        /// <summary>
        /// Returns the number of rows the procedure affected, or 0 if connecting or executing
        /// fails.
        /// </summary>
        public int UpdateActivation(string mac, string softname, string key)
        {
            int value = 0;
            try
            {
                string connect = Connect();
                if (connect == "")
                {
                    MySqlCommand cmd = new MySqlCommand("UpdateActivation", con);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("p_Mac", mac);
                    cmd.Parameters.AddWithValue("p_Name", softname);
                    cmd.Parameters.AddWithValue("p_Key", key);
                    // ExecuteNonQuery reports the count of affected rows, which the caller treats
                    // as success when it is above zero.
                    value = cmd.ExecuteNonQuery();
                    if (value > 0)
                    {
                        con.Close();
                        return value;
                    }
                }
            }
            catch
            {
                con.Close();
            }
            finally
            {
                con.Close();
            }
            return value;
        }
        public void CheckActivation()
        {
            // Any exception while reading the registry is swallowed, so the form stays enabled
            // with its default title.
            try
            {
                string checkKeyType = obj.Read("KeyType");
                // A missing or empty key type hands control to Window1.EditRegisty instead of
                // changing this form.
                if (string.IsNullOrEmpty(checkKeyType))
                {
                    db.EditRegisty();
                }
                else
                {
                    if (checkKeyType == "A")
                    {
                        // A fixed mask replaces the key, and disabling the box and button prevents
                        // a second activation.
                        txtSerialKey.Text = "XXXXXXXXXXXXXXXXXXXX";
                        txtSerialKey.IsEnabled = false;
                        button1.IsEnabled = false;
                        button1.Content = "Activated";
                        this.Title = "You are using Activated version.";
                    }
                    else
                    {
                        // Any stored value other than "A" is treated as trial.
                        this.Title = "You are using Trial version.";
                    }
                }
            }
            catch
            { }
        }
    }
}
