/*
 * Lets the user choose what closing the main window does, and lets them move this dialog by
 * dragging it. Load puts the stored CloseActionSaved flag into the checkbox. The OK picture box
 * saves that flag and the chosen option to Settings.Default, closes the dialog, then minimizes or
 * closes the main form. The three mouse handlers share mouseOffset and isMouseDown for dragging,
 * and the enter/leave handlers swap hover images.
 */
using System;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Windows.Forms;

using ia.Properties;

namespace ia
{
    public partial class OnCloseForm : Form
    {
        public OnCloseForm(Form mainForm)
        {
            this.mainForm = mainForm;
            this.InitializeComponent();
        }

        private void OnCloseForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Store the negated click point so that adding it to the cursor's screen position
                // gives the form's top-left corner; a click at (10,5) stores (-10,-5).
                var x = -e.X;
                var y = -e.Y;
                this.mouseOffset = new Point(x, y);
                this.isMouseDown = true;
            }
        }

        private void OnCloseForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.isMouseDown)
            {
                var mousePos = Control.MousePosition;
                // With the cursor at (300,200) and an offset of (-10,-5), the form moves to
                // (290,195), which keeps the grabbed point under the cursor.
                mousePos.Offset(this.mouseOffset.X, this.mouseOffset.Y);
                this.Location = mousePos;
            }
        }

        private void OnCloseForm_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.isMouseDown = false;
            }
        }

        private Form mainForm;
        private Point mouseOffset;
        private bool isMouseDown;

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            var settings = Settings.Default;
            settings.CloseActionSaved = this.checkBox1.Checked;

            // If neither radio button is checked, nothing is saved and both forms stay open.
            if (this.radioButton1.Checked)
            {
                settings.CloseAction = 1;
                settings.Save();
                this.Close();
                // Option 1 keeps the main form running, minimized with a taskbar button.
                this.mainForm.ShowInTaskbar = true;
                this.mainForm.WindowState = FormWindowState.Minimized;
            }

            if (this.radioButton2.Checked)
            {
                settings.CloseAction = 2;
                settings.Save();
                this.Close();
                this.mainForm.Close();
            }
        }

        private void checkBox1_Click(object sender, EventArgs e)
        {
            var settings = Settings.Default;
            // Save is not called here; pictureBox1_Click writes the flag again and saves it.
            settings.CloseActionSaved = this.checkBox1.Checked;
        }

        private void OnCloseForm_Load(object sender, EventArgs e)
        {
            var settings = Settings.Default;
            this.checkBox1.Checked = settings.CloseActionSaved;
        }

        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            this.pictureBox1.Image = Resources.message_ok_m;
        }

        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            this.pictureBox1.Image = Resources.message_ok_n;
        }

        private void pictureBox2_MouseLeave(object sender, EventArgs e)
        {
            this.pictureBox2.Image = Resources.inspect_close_n;
        }

        private void pictureBox2_MouseEnter(object sender, EventArgs e)
        {
            this.pictureBox2.Image = Resources.inspect_close_m;
        }
    }
}
