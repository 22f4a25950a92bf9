using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
namespace ia
{
    public partial class TestSpeedForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labInstant = new System.Windows.Forms.Label();
            this.labInstantVal = new System.Windows.Forms.Label();
            this.labAverage = new System.Windows.Forms.Label();
            this.labAverageVal = new System.Windows.Forms.Label();
            this.labStatus = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(49, 165);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(318, 12);
            this.progressBar1.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::ia.Properties.Resources.speed_test_n;
            this.pictureBox1.Location = new System.Drawing.Point(219, 267);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(65, 26);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            this.pictureBox1.MouseEnter += new System.EventHandler(this.pictureBox1_MouseEnter);
            // 
            // labInstant
            // 
            this.labInstant.AutoSize = true;
            this.labInstant.BackColor = System.Drawing.Color.Transparent;
            this.labInstant.Location = new System.Drawing.Point(46, 213);
            this.labInstant.Name = "labInstant";
            this.labInstant.Size = new System.Drawing.Size(65, 12);
            this.labInstant.TabIndex = 2;
            this.labInstant.Text = "即时速率：";
            // 
            // labInstantVal
            // 
            this.labInstantVal.AutoSize = true;
            this.labInstantVal.BackColor = System.Drawing.Color.Transparent;
            this.labInstantVal.Location = new System.Drawing.Point(117, 213);
            this.labInstantVal.Name = "labInstantVal";
            this.labInstantVal.Size = new System.Drawing.Size(0, 12);
            this.labInstantVal.TabIndex = 3;
            // 
            // labAverage
            // 
            this.labAverage.AutoSize = true;
            this.labAverage.BackColor = System.Drawing.Color.Transparent;
            this.labAverage.Location = new System.Drawing.Point(215, 213);
            this.labAverage.Name = "labAverage";
            this.labAverage.Size = new System.Drawing.Size(65, 12);
            this.labAverage.TabIndex = 4;
            this.labAverage.Text = "平均速率：";
            // 
            // labAverageVal
            // 
            this.labAverageVal.AutoSize = true;
            this.labAverageVal.BackColor = System.Drawing.Color.Transparent;
            this.labAverageVal.Location = new System.Drawing.Point(286, 213);
            this.labAverageVal.Name = "labAverageVal";
            this.labAverageVal.Size = new System.Drawing.Size(0, 12);
            this.labAverageVal.TabIndex = 5;
            // 
            // labStatus
            // 
            this.labStatus.AutoSize = true;
            this.labStatus.BackColor = System.Drawing.Color.Transparent;
            this.labStatus.Location = new System.Drawing.Point(370, 165);
            this.labStatus.Name = "labStatus";
            this.labStatus.Size = new System.Drawing.Size(0, 12);
            this.labStatus.TabIndex = 6;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = global::ia.Properties.Resources.inspect_x_n;
            this.pictureBox2.Location = new System.Drawing.Point(396, 6);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(15, 14);
            this.pictureBox2.TabIndex = 7;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.MouseLeave += new System.EventHandler(this.pictureBox2_MouseLeave);
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            this.pictureBox2.MouseEnter += new System.EventHandler(this.pictureBox2_MouseEnter);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImage = global::ia.Properties.Resources.inspect_close_n;
            this.pictureBox3.Location = new System.Drawing.Point(316, 267);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(65, 26);
            this.pictureBox3.TabIndex = 8;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.MouseLeave += new System.EventHandler(this.pictureBox3_MouseLeave);
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            this.pictureBox3.MouseEnter += new System.EventHandler(this.pictureBox3_MouseEnter);
            // 
            // TestSpeedForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ia.Properties.Resources.speed;
            this.ClientSize = new System.Drawing.Size(420, 300);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.labStatus);
            this.Controls.Add(this.labAverageVal);
            this.Controls.Add(this.labAverage);
            this.Controls.Add(this.labInstantVal);
            this.Controls.Add(this.labInstant);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.progressBar1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "TestSpeedForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "网络测速";
            this.TransparencyKey = System.Drawing.Color.Fuchsia;
            this.Load += new System.EventHandler(this.TestSpeedForm_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TestSpeedForm_MouseUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TestSpeedForm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TestSpeedForm_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region "Windows 窗体设计器生成的代码"

        //窗体重写 dispose 以清理组件列表。
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private ProgressBar progressBar1;
        private PictureBox pictureBox1;
        private Label labInstant;
        private Label labInstantVal;
        private Label labAverage;
        private Label labAverageVal;
        private Label labStatus;
        private Timer timer1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        #endregion
    }
}
