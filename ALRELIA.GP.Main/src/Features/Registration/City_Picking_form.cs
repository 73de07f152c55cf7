/*
 * Dialog for choosing one city from a list; after it closes, the caller reads the choice with
 * get_City, which stays empty if the form is closed without Confirm.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ALRELIA.GP.Main.Features.Registration
{
    public partial class City_Picking_form : Form
    {
        public City_Picking_form(List<String> list)
        {
            m_target_city = "";
            InitializeComponent();
            cities_combo.DataSource = list;
            // The list needs at least one entry, since selecting index 0 in an empty combo box
            // throws.
            cities_combo.SelectedIndex = 0;
        }

        private void pick_btn_Click(object sender, EventArgs e)
        {
            m_target_city = cities_combo.SelectedItem.ToString();
            Close();
        }

        public String get_City()
        {
            return m_target_city;
        }

        private String m_target_city;
    }
}
