/*
 * Gathers a power action, a delay in minutes, a warning length and a close-app choice, and stores
 * them in static Settings fields. The Start click writes those fields, shows "Runing", sets the
 * timer interval and enables the timer. The tick then opens a frm_Alarm, which reads Settings.
 * Settings must therefore be filled before the tick fires.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RalriTor._0._0
{
    public class frm_Main : Form
    {
        private GroupBox groupBox1;
        public RadioButton rb_ShutDown;
        public RadioButton rb_Restart;
        public RadioButton rb_LogOff;
        public RadioButton rb_Sleep;
        public RadioButton rb_Screen;
        public RadioButton rb_Lock;
        public RadioButton rb_Hibernate;
        private Label label1;
        private NumericUpDown num_Delay;
        private Label label2;
        private ComboBox cmb_Alarm;
        private CheckBox chk_CloseApp;
        private Button btn_Start;
        public Label lbl_status;
        private System.Windows.Forms.Timer timer1;
        private IContainer components = null;

        public frm_Main()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Writes the user's choices to Settings, then waits the delay before the warning opens.
        /// </summary>
        private void btn_Start_Click(object sender, EventArgs e)
        {
            // Every child of groupBox1 is one of the seven radio buttons, so the cast holds; the
            // text of the one checked radio is stored.
            foreach (RadioButton rb in groupBox1.Controls)
            {
                if (rb.Checked == true)
                {
                    Settings.RadioBehavior = rb.Text;
                }
            }
            // The index is stored, not the number of seconds: index 2 means the "30" item.
            Settings.NumberAlarm = cmb_Alarm.SelectedIndex;
            Settings.CloseApp = chk_CloseApp.Checked ? 1 : 0;
            lbl_status.Text = "Runing";
            // Converts minutes to milliseconds, e.g. 5 gives 300000. The maximum of 1440 gives
            // 86400000, which still fits in an int.
            timer1.Interval = (int)num_Delay.Value * 60000;
            timer1.Enabled = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes it fire only once per Start.
            timer1.Enabled = false;
            new frm_Alarm().Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.groupBox1 = new GroupBox();
            this.rb_ShutDown = new RadioButton();
            this.rb_Restart = new RadioButton();
            this.rb_LogOff = new RadioButton();
            this.rb_Sleep = new RadioButton();
            this.rb_Screen = new RadioButton();
            this.rb_Lock = new RadioButton();
            this.rb_Hibernate = new RadioButton();
            this.label1 = new Label();
            this.num_Delay = new NumericUpDown();
            this.label2 = new Label();
            this.cmb_Alarm = new ComboBox();
            this.chk_CloseApp = new CheckBox();
            this.btn_Start = new Button();
            this.lbl_status = new Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.num_Delay)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rb_ShutDown);
            this.groupBox1.Controls.Add(this.rb_Restart);
            this.groupBox1.Controls.Add(this.rb_LogOff);
            this.groupBox1.Controls.Add(this.rb_Sleep);
            this.groupBox1.Controls.Add(this.rb_Screen);
            this.groupBox1.Controls.Add(this.rb_Lock);
            this.groupBox1.Controls.Add(this.rb_Hibernate);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(296, 150);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "الاجراء";
            // 
            // rb_ShutDown
            // 
            this.rb_ShutDown.Checked = true;
            this.rb_ShutDown.Location = new Point(156, 22);
            this.rb_ShutDown.Name = "rb_ShutDown";
            this.rb_ShutDown.Size = new Size(130, 24);
            this.rb_ShutDown.TabIndex = 0;
            this.rb_ShutDown.TabStop = true;
            this.rb_ShutDown.Text = "اغلاق الكمبيوتر";
            // 
            // rb_Restart
            // 
            this.rb_Restart.Location = new Point(156, 52);
            this.rb_Restart.Name = "rb_Restart";
            this.rb_Restart.Size = new Size(130, 24);
            this.rb_Restart.TabIndex = 1;
            this.rb_Restart.Text = "إعادة التشغيل";
            // 
            // rb_LogOff
            // 
            this.rb_LogOff.Location = new Point(156, 82);
            this.rb_LogOff.Name = "rb_LogOff";
            this.rb_LogOff.Size = new Size(130, 24);
            this.rb_LogOff.TabIndex = 2;
            this.rb_LogOff.Text = "تسجيل الخروج";
            // 
            // rb_Sleep
            // 
            this.rb_Sleep.Location = new Point(156, 112);
            this.rb_Sleep.Name = "rb_Sleep";
            this.rb_Sleep.Size = new Size(130, 24);
            this.rb_Sleep.TabIndex = 3;
            this.rb_Sleep.Text = "وضع الاستعداد";
            // 
            // rb_Screen
            // 
            this.rb_Screen.Location = new Point(10, 22);
            this.rb_Screen.Name = "rb_Screen";
            this.rb_Screen.Size = new Size(130, 24);
            this.rb_Screen.TabIndex = 4;
            this.rb_Screen.Text = "اغلاق الشاشة";
            // 
            // rb_Lock
            // 
            this.rb_Lock.Location = new Point(10, 52);
            this.rb_Lock.Name = "rb_Lock";
            this.rb_Lock.Size = new Size(130, 24);
            this.rb_Lock.TabIndex = 5;
            this.rb_Lock.Text = "تأمين";
            // 
            // rb_Hibernate
            // 
            this.rb_Hibernate.Location = new Point(10, 82);
            this.rb_Hibernate.Name = "rb_Hibernate";
            this.rb_Hibernate.Size = new Size(130, 24);
            this.rb_Hibernate.TabIndex = 6;
            this.rb_Hibernate.Text = "اسبات";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(190, 177);
            this.label1.Name = "label1";
            this.label1.Text = "بعد مرور (دقيقة) :";
            // 
            // num_Delay
            // 
            this.num_Delay.Location = new Point(12, 175);
            this.num_Delay.Maximum = 1440;
            this.num_Delay.Minimum = 1;
            this.num_Delay.Name = "num_Delay";
            this.num_Delay.RightToLeft = RightToLeft.No;
            this.num_Delay.Size = new Size(150, 20);
            this.num_Delay.TabIndex = 1;
            this.num_Delay.Value = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(190, 206);
            this.label2.Name = "label2";
            this.label2.Text = "مدة التنبيه (ثانية) :";
            // 
            // cmb_Alarm
            // 
            this.cmb_Alarm.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_Alarm.Items.AddRange(new object[] { "10", "20", "30", "60", "90", "120" });
            this.cmb_Alarm.Location = new Point(12, 203);
            this.cmb_Alarm.Name = "cmb_Alarm";
            this.cmb_Alarm.Size = new Size(150, 21);
            this.cmb_Alarm.TabIndex = 2;
            this.cmb_Alarm.SelectedIndex = 2;
            // 
            // chk_CloseApp
            // 
            this.chk_CloseApp.Checked = true;
            this.chk_CloseApp.Location = new Point(12, 232);
            this.chk_CloseApp.Name = "chk_CloseApp";
            this.chk_CloseApp.Size = new Size(296, 24);
            this.chk_CloseApp.TabIndex = 3;
            this.chk_CloseApp.Text = "اغلاق البرنامج بعد تنفيذ الاجراء";
            // 
            // btn_Start
            // 
            this.btn_Start.Location = new Point(12, 266);
            this.btn_Start.Name = "btn_Start";
            this.btn_Start.Size = new Size(75, 23);
            this.btn_Start.TabIndex = 4;
            this.btn_Start.Text = "بدء";
            this.btn_Start.UseVisualStyleBackColor = true;
            this.btn_Start.Click += new EventHandler(this.btn_Start_Click);
            // 
            // lbl_status
            // 
            this.lbl_status.AutoSize = true;
            this.lbl_status.Font = new Font("Arial", 11.25F, FontStyle.Bold);
            this.lbl_status.Location = new Point(190, 268);
            this.lbl_status.Name = "lbl_status";
            this.lbl_status.Text = "NotRuning";
            // 
            // timer1
            // 
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // frm_Main
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(320, 301);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.num_Delay);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmb_Alarm);
            this.Controls.Add(this.chk_CloseApp);
            this.Controls.Add(this.btn_Start);
            this.Controls.Add(this.lbl_status);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frm_Main";
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "RalriTor";
            this.groupBox1.ResumeLayout(false);
            ((ISupportInitialize)(this.num_Delay)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
