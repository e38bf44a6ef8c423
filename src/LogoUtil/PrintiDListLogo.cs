/*
 * Finds a Print iD printer on a serial port, shows its model, serial number and firmware version,
 * and lists the logo keys stored on it. The constructor calls ReloadPrinter, which either clears
 * everything into a disconnected state or opens a PrintiD connection, fills the info fields and
 * loads the grid. The shared printiD field decides whether the action buttons are enabled. The add
 * dialog and the double-click dialog get that same connection, and the grid is reloaded once they
 * close. When a delete or print command throws, the form shows the error and probes the printer
 * again.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace MelvoTra
{
    /// <summary>
    /// Manage form of Print iD
    /// </summary>

    public partial class PrintiDListLogo : Form
    {
        /// <summary>
        /// Null while no printer is found. The handlers that act on the printer rely on
        /// ChangeButtons disabling their buttons in that state.
        /// </summary>
        private PrintiD printiD;

        /// <summary>
        /// Change button state
        /// </summary>
        #region ChangeButtons

        private void ChangeButtons()
        {
            // All four action buttons use the same test, so they are always enabled or disabled
            // together.
            this.addLogoBtn.Enabled = this.printiD != null;
            this.deleteLogoBtn.Enabled = this.printiD != null;
            this.printLogoBtn.Enabled = this.printiD != null;
            this.deleteAllBtn.Enabled = this.printiD != null;
        }

        #endregion

        /// <summary>
        /// Reloads printer information
        /// </summary>
        #region ReloadPrinter

        private void ReloadPrinter()
        {
            string port;

            // On a failed search the state is reset in order: the field is cleared, the info shows
            // "Disconnected" with blank fields, the grid is emptied and the buttons are disabled,
            // all before the warning appears.
            if (SerialPrinterHelper.FindPrintiD(out port) == false)
            {
                this.printiD = null;
                this.FillPrinterInfo();

                this.logoListGrid.Rows.Clear();
                this.ChangeButtons();

                MessageBox.Show("Could not find Print iD", "Reload Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                System.Console.WriteLine("Print iD found: " + port);
                // The field must be set before ChangeButtons and FillPrinterInfo run, because both
                // read it. A failure in the constructor, the info queries or the logo list lands
                // in the catch below.
                this.printiD = new PrintiD(port);

                this.ChangeButtons();
                this.FillPrinterInfo();
                this.ReloadLogoList();
            }
            catch (Exception)
            {
                MessageBox.Show("Error reading data from printer. Try updating to the latest firmware", "Read Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        /// <summary>
        /// Creates the Print iD logo list form
        /// </summary>
        #region PrintiDListLogo

        public PrintiDListLogo()
        {
            InitializeComponent();
            // The form probes the printer as soon as it is built, so it opens either connected or
            // disconnected.
            this.ReloadPrinter();
        }

        #endregion

        /// <summary>
        /// Reloads the logo list
        /// </summary>
        #region ReloadLogoList

        private void ReloadLogoList()
        {
            // The grid is emptied first, so each reload shows only the keys returned now, one row
            // per key in the single Key-Code column.
            this.logoListGrid.Rows.Clear();

            foreach (var key in this.printiD.GetLogos())
            {
                this.logoListGrid.Rows.Add(key);
            }
        }

        #endregion

        /// <summary>
        /// Opens the file selection modal
        /// </summary>
        #region OpenModal

        private void OpenModal(string key)
        {
            // ShowDialog blocks until the dialog closes, so the reload below reflects whatever the
            // dialog changed through the shared connection.
            PrintiDUtility utility = new PrintiDUtility(this.printiD, key);
            utility.ShowDialog(this);
            this.ReloadLogoList();
        }

        #endregion

        /// <summary>
        /// AddLogoButton event handler
        /// </summary>
        #region AddLogoBtn_Click

        private void AddLogoBtn_Click(object sender, EventArgs e)
        {
            // The key picker works on the same connection. The grid is reloaded after it closes so
            // new keys appear.
            SelectKey selectKey = new SelectKey(this.printiD);
            selectKey.ShowDialog(this);

            this.ReloadLogoList();
        }

        #endregion

        /// <summary>
        /// DeleteLogoButton event handler
        /// </summary>
        #region DeleteLogoBtn_Click

        private void DeleteLogoBtn_Click(object sender, EventArgs e)
        {
            // The grid allows one full-row selection at most, so index 0 is the only selected row.
            if (this.logoListGrid.SelectedRows.Count <= 0)
            {
                return;
            }

            try
            {
                this.printiD.DeleteLogo(this.logoListGrid.SelectedRows[0].Cells["logoKey"].Value.ToString());
                this.ReloadLogoList();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Could not delete logo: " + ex.Message, "Send Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // After a failed command the printer is searched for again. If it is gone, the
                // field becomes null and the buttons are disabled.
                this.ReloadPrinter();
            }
        }

        #endregion

        /// <summary>
        /// DeleteAllButton event handler
        /// </summary>
        #region DeleteAllBtn_Click

        private void DeleteAllBtn_Click(object sender, EventArgs e)
        {
            try
            {
                this.printiD.DeleteAllLogo();
                this.ReloadLogoList();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Could not delete logos: " + ex.Message, "Send Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.ReloadPrinter();
            }
        }

        #endregion

        /// <summary>
        /// Double-clicking a logo list item opens the file selection modal
        /// </summary>
        #region LogoListGrid_CellDoubleClick

        private void LogoListGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking the column header gives a row index of -1, which has no key to open.
            if (e.RowIndex < 0)
            {
                return;
            }

            string key = this.logoListGrid.Rows[e.RowIndex].Cells["logoKey"].Value.ToString();
            this.OpenModal(key);
        }

        #endregion

        /// <summary>
        /// PrintLogoButton event handler
        /// </summary>
        #region PrintLogoBtn_Click

        private void PrintLogoBtn_Click(object sender, EventArgs e)
        {
            if (this.logoListGrid.SelectedRows.Count <= 0)
            {
                return;
            }

            try
            {
                this.printiD.PrintLogo(this.logoListGrid.SelectedRows[0].Cells["logoKey"].Value.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show("Could not print logo: " + ex.Message, "Send Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.ReloadPrinter();
            }
        }

        #endregion

        #region FillPrinterInfo

        /// <summary>
        /// With no printer, no device queries are made. Otherwise each field comes from its own
        /// query, so any of them can throw to the caller.
        /// </summary>
        private void FillPrinterInfo()
        {
            this.statusText.Text = (this.printiD == null) ? "Disconnected" : "Connected";
            this.modelText.Text = (this.printiD == null) ? "" : this.printiD.GetModelName();
            this.serialText.Text = (this.printiD == null) ? "" : this.printiD.GetSerialNumber();
            this.versionText.Text = (this.printiD == null) ? "" : this.printiD.GetFirmwareVersion();
        }

        #endregion

        /// <summary>
        /// ReloadButton event handler
        /// </summary>
        #region ReloadBtn_Click

        private void ReloadBtn_Click(object sender, EventArgs e)
        {
            this.ReloadPrinter();
        }

        #endregion
    }
}
