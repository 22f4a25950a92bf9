/*
 * A small message window: the caller sets message before the form loads, the load handler puts it
 * in label1, dragging with the left button moves the window, and pictureBox1 closes it and swaps
 * between two images on hover.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ia.Properties;

namespace ia
{
    public partial class MessageForm : Form
    {
        /// <summary>
        /// Read only in the load handler, so changing it after the form has loaded leaves the label
        /// as it was.
        /// </summary>
        public string message = "";

        public MessageForm()
        {
            this.InitializeComponent();
        }

        private void MessageForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The negated press point is added to the screen cursor in MouseMove, so that
                // point stays under the cursor; a press at (30,10) puts the form's corner at
                // cursor minus (30,10).
                this.mouseOffset = new Point(-e.X, -e.Y);
                this.isMouseDown = true;
            }
        }

        private void MessageForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.isMouseDown)
            {
                var mousePos = Control.MousePosition;
                mousePos.Offset(this.mouseOffset.X, this.mouseOffset.Y);
                this.Location = mousePos;
            }
        }

        private void MessageForm_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.isMouseDown = false;
            }
        }

        private Point mouseOffset;
        private bool isMouseDown;

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void MessageForm_Load(object sender, EventArgs e)
        {
            this.label1.Text = this.message;
        }

        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            this.pictureBox1.Image = Resources.message_ok_m;
        }

        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            this.pictureBox1.Image = Resources.message_ok_n;
        }
    }
}
