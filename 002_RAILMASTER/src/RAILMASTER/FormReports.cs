using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace RAILMASTER
{
    // Reports page (F8 / key R): Form1.OnReportsClick borrows panel_main into its own panel_main and calls refresh(),
    // as do the injector test and the coder when a result is stored.
    public partial class FormReports : Form
    {
        public Panel panel_main;
        private TabControl tabControl1;
        public TabPage tabPage_inj;
        public TabPage tabPage_pompa;
        private DataGridView dataGridView_pompa;

        public FormReports()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reloads the pump report: the TESTLABORATORIO rows that FormTestPompa writes through its connection.
        /// The injector report's table is named only in a hidden string, so that tab has nothing to load.
        /// </summary>
        public void refresh()
        {
            OleDbConnection conn = Form1.PumpTestForm.conn;
            try
            {
                DataTable table = new DataTable();
                conn.Open();
                using (OleDbDataReader reader = new OleDbCommand("SELECT * FROM TESTLABORATORIO", conn).ExecuteReader())
                {
                    table.Load(reader);
                }
                conn.Close();
                dataGridView_pompa.DataSource = table;
            }
            catch (Exception ex)
            {
                // As in FormTestPompa.scrividaticliente: closing leaves conn ready for its next Open.
                conn.Close();
                Form1.PrintLog("Exception in FormReports.refresh : " + ex.Message);
            }
        }

        private void InitializeComponent()
        {
            this.panel_main = new Panel();
            this.tabControl1 = new TabControl();
            this.tabPage_inj = new TabPage();
            this.tabPage_pompa = new TabPage();
            this.dataGridView_pompa = new DataGridView();
            this.panel_main.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage_pompa.SuspendLayout();
            this.SuspendLayout();
            this.panel_main.Location = new System.Drawing.Point(0, 0);
            this.panel_main.Size = new System.Drawing.Size(1000, 460);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.TabPages.Add(this.tabPage_inj);
            this.tabControl1.TabPages.Add(this.tabPage_pompa);
            this.dataGridView_pompa.Dock = DockStyle.Fill;
            this.dataGridView_pompa.ReadOnly = true;
            this.tabPage_pompa.Controls.Add(this.dataGridView_pompa);
            this.panel_main.Controls.Add(this.tabControl1);
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1000, 460);
            this.Controls.Add(this.panel_main);
            this.tabPage_pompa.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.panel_main.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
