using System;
using System.Linq;
using System.Windows.Forms;

namespace MelvoTra
{
    /// <summary>
    /// Asks for the key code of the logo to add
    /// </summary>

    public partial class SelectKey : Form
    {
        private PrintiD printiD;

        /// <summary>
        /// Creates the key code form
        /// </summary>
        #region SelectKey

        public SelectKey(PrintiD printiD)
        {
            InitializeComponent();
            this.printiD = printiD;
        }

        #endregion

        /// <summary>
        /// OkButton event handler: a key code is two characters from space to ~
        /// </summary>
        #region OkBtn_Click

        private void OkBtn_Click(object sender, EventArgs e)
        {
            string key = this.keyText.Text;

            if (key.Length != 2 || key.Any(c => c < ' ' || c > '~'))
            {
                MessageBox.Show("A key code is two characters from space to ~", "Key Code", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            PrintiDUtility utility = new PrintiDUtility(this.printiD, key);
            utility.ShowDialog(this);
            this.Close();
        }

        #endregion
    }
}
