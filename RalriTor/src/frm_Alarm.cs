/*
 * Shows a warning window that counts down before running a chosen power or session action: shut
 * down, restart, log off, sleep, hibernate, screen off or lock. Settings holds the chosen action
 * text, the countdown length index and whether to exit afterwards, all as static fields that the
 * form reads. On load the form fills its labels and sets the shared CounterDown. A one-second
 * timer writes the clock's seconds into a hidden label, and that label's TextChanged handler
 * lowers the count and runs the action at zero. The execute button runs the same action at once,
 * and the cancel button stops the timer and closes; all three paths reset the status label on the
 * open frm_Main.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices; 


namespace RalriTor._0._0
{
    /// <summary>
    /// Process-wide options shared by the forms. With the default NumberAlarm of 2, the warning
    /// counts down 30 seconds.
    /// </summary>
    class Settings
    {
        /// <summary>
        /// Compared against fixed strings in frm_Alarm to pick the action; while it is null or
        /// matches none of them, the countdown still reaches zero but runs nothing.
        /// </summary>
        public static string RadioBehavior;
        public static int RadioSystimTime = 0;
        public static int CheckMinimize = 1;
        public static int CheckAlarm = 1;
        public static int NumberAlarm = 2;
        public static int CloseApp = 1;
    }
    public class frm_Alarm : Form
    {
        private Label label2;
        private Label label4;
        private Label label3;
        private Button button1;
        private Button button2;
        public Label lbl_Behavior;
        public Label lbl_Time;
        private Label label5;
        /// <summary>
        /// Fires every 1000 ms and only copies the clock's seconds into label5; the counting
        /// happens in label5_TextChanged.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private Label label1;
        private IContainer components = null;

        public frm_Alarm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Locks the interactive session at once and returns false if the request fails.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "LockWorkStation", SetLastError = true)]
        private static extern bool LockWorkStation();
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(int hWnd, int hMsg, int wParam, int lParam);

        /// <summary>
        /// Win32 message and command codes that are sent with SendMessage to turn off the screen.
        /// </summary>
        public int WM_SYSCOMMAND = 274;
        /// <summary>
        /// 274 is 0x0112 and 61808 is 0xF170; sent with an lParam of 2, they ask the monitor to
        /// power off.
        /// </summary>
        public int SC_MONITORPOWER = 61808;
       
        /// <summary>
        /// A field initializer runs before the constructor body, so a form named frm_Main must
        /// already be open when frm_Alarm is created, or every later use of this field throws.
        /// </summary>
        frm_Main frm_Main = (frm_Main)Application.OpenForms["frm_Main"];
        /// <summary>
        /// Static, so every instance of this form shares one count.
        /// </summary>
        private static int CounterDown;
        /// <summary>
        /// The seconds value that label5 last showed; -1 before the first tick.
        /// </summary>
        private int LastSecond = -1;
        /// <summary>
        /// Fills the action label and loads CounterDown before the first tick, so the first
        /// decrement starts from the configured length.
        /// </summary>
        private void frm_Alarm_Load(object sender, EventArgs e)
        {

                timer1.Enabled = true;

                // Reads the radio buttons of a freshly built frm_Main instance, not the open one.
                // Every branch assigns the same Settings.RadioBehavior, so if none of the six is
                // checked, the designer text stays.
                frm_Main frmMain = new frm_Main();
                if (frmMain.rb_ShutDown.Checked == true)
                {
                    lbl_Behavior.Text = Settings.RadioBehavior;
                }
                else if (frmMain.rb_Restart.Checked == true)
                {
                    lbl_Behavior.Text = Settings.RadioBehavior;
                }
                else if (frmMain.rb_LogOff.Checked == true)
                {
                    lbl_Behavior.Text = Settings.RadioBehavior;
                }
                else if (frmMain.rb_Sleep.Checked == true)
                {
                    lbl_Behavior.Text = Settings.RadioBehavior;
                }
                else if (frmMain.rb_Screen.Checked == true)
                {
                    lbl_Behavior.Text = Settings.RadioBehavior;
                }
                else if (frmMain.rb_Lock.Checked == true)
                {
                    lbl_Behavior.Text = Settings.RadioBehavior;
                }
                // Maps the alarm choice to seconds: 0 gives 10, 1 gives 20, 2 gives 30, 3 gives
                // 60, 4 gives 90, 5 gives 120. Any other value leaves CounterDown holding its
                // previous value, which is 0 before the first load.
                if (Settings.NumberAlarm == 0)
                {
                    CounterDown = 10;
                }
                else if (Settings.NumberAlarm == 1)
                {
                    CounterDown = 20;
                }
                else if (Settings.NumberAlarm == 2)
                {
                    CounterDown = 30;
                }
                else if (Settings.NumberAlarm == 3)
                {
                    CounterDown = 60;
                }
                else if (Settings.NumberAlarm == 4)
                {
                    CounterDown = 90;
                }
                else if (Settings.NumberAlarm == 5)
                {
                    CounterDown = 120;
                }


               
                    // Shows the full length before any tick, for example 30 when NumberAlarm is 2.
                    lbl_Time.Text=CounterDown+" ثانية ان شاء الله";

               
           
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Second runs from 0 to 59. A Label raises TextChanged only when the text differs, so
            // two ticks in the same clock second count once.
            label5.Text = DateTime.Now.Second.ToString();
        }
        

        /// <summary>
        /// The countdown runs off this event, not off the timer: each time label5's text changes
        /// to a new seconds value, it steps by the seconds passed since the last value, so a late
        /// tick that skips a second still counts it.
        /// </summary>
        private void label5_TextChanged(object sender, EventArgs e)
        {
                 // Only timer1_Tick writes this label after the handler is attached, so the text
                 // is always a number from 0 to 59.
                 int second = int.Parse(label5.Text);
                 // The first change counts as one second. After that, the step is the wrap-around
                 // difference: LastSecond 58 and second 1 give (1 - 58 + 60) % 60 = 3. Math.Max
                 // keeps a large step from going below zero, so a skipped second near the end
                 // still lands on 0.
                 CounterDown = Math.Max(0, CounterDown - (LastSecond < 0 ? 1 : (second - LastSecond + 60) % 60));
                 // Stored so the next change can measure the gap from this value.
                 LastSecond = second;



                 lbl_Time.Text = CounterDown + " ثانية ان شاء الله";

                 // The action fires only when the count lands exactly on zero.
                 if (CounterDown == 0)
                 {

                     // These strings must match the values stored in Settings.RadioBehavior
                     // character for character; a value matching none of them runs no action, but
                     // the status is still reset and the window still closes.
                     if (Settings.RadioBehavior == "اغلاق الكمبيوتر")
                     {
                         // /f forces running programs to close, and /t 00 removes the wait.
                         System.Diagnostics.Process.Start("Shutdown", "/s /f /t 00");
                     }
                     else if (Settings.RadioBehavior == "إعادة التشغيل")
                     {
                         System.Diagnostics.Process.Start("shutdown", "-r -t 00");
                     }
                     else if (Settings.RadioBehavior == "تسجيل الخروج")
                     {
                         // /l logs off the current user at once.
                         System.Diagnostics.Process.Start("ShutDown", "/l");
                     }
                     else if (Settings.RadioBehavior == "وضع الاستعداد")
                     {
                         // Both flags are true: the first forces the suspend, the second disables
                         // wake events.
                         Application.SetSuspendState(PowerState.Suspend, true, true);
                     }
                     else if (Settings.RadioBehavior == "اغلاق الشاشة")
                     {
                         // The message goes through this form's own window handle.
                         SendMessage(this.Handle.ToInt32(), WM_SYSCOMMAND, SC_MONITORPOWER, 2);
                     }
                     else if (Settings.RadioBehavior == "تأمين")
                     {
                         LockWorkStation();
                     }
                     else if (Settings.RadioBehavior == "اسبات")
                     {
                         Application.SetSuspendState(PowerState.Hibernate, true, true);
                     }
                     // Runs even when no action matched, so the main form shows it is no longer
                     // armed.
                     frm_Main.lbl_status.Text = "NotRuning";

                     // A value of 1 ends the whole application. Any other value closes only this
                     // warning.
                     if (Settings.CloseApp == 1)
                     {
                         Application.Exit();
                     }
                     else
                     {
                         this.Close();
                     }
                 }
        }

        /// <summary>
        /// Runs the same chain as the countdown reaching zero, without waiting for the count.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {

            // Stopping the timer first keeps a tick from starting the action again while it runs.
            timer1.Enabled = false;
            if (Settings.RadioBehavior == "اغلاق الكمبيوتر")
            {
                System.Diagnostics.Process.Start("Shutdown", "/s /f /t 00");
            }
            else if (Settings.RadioBehavior == "إعادة التشغيل")
            {
                System.Diagnostics.Process.Start("shutdown", "-r -t 00");
            }
            else if (Settings.RadioBehavior == "تسجيل الخروج")
            {
                System.Diagnostics.Process.Start("ShutDown", "/l");
            }
            else if (Settings.RadioBehavior == "وضع الاستعداد")
            {
                Application.SetSuspendState(PowerState.Suspend, true, true);
            }
            else if (Settings.RadioBehavior == "اغلاق الشاشة")
            {
                SendMessage(this.Handle.ToInt32(), WM_SYSCOMMAND, SC_MONITORPOWER, 2);
            }
            else if (Settings.RadioBehavior == "تأمين")
            {
                LockWorkStation();
            }
            else if (Settings.RadioBehavior == "اسبات")
            {
                Application.SetSuspendState(PowerState.Hibernate, true, true);
            }
            frm_Main.lbl_status.Text = "NotRuning";

            if (Settings.CloseApp == 1)
            {
                Application.Exit();
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Cancels the pending action: nothing runs, and only this window closes, whatever CloseApp
        /// holds.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // The timer is stopped before closing, so no later tick can count down to the action.
            timer1.Enabled = false;
            this.Close();
            frm_Main.lbl_status.Text = "NotRuning";
           
        }

        /// <summary>
        /// Disposes the designer container, which owns timer1, so closing the form also releases
        /// the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// label5's Text is set before its TextChanged handler is attached, so the placeholder text
        /// never reaches int.Parse. The timer is enabled here and again on load, with a 1000 ms
        /// interval.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frm_Alarm));
            this.label2 = new Label();
            this.lbl_Behavior = new Label();
            this.label4 = new Label();
            this.lbl_Time = new Label();
            this.label3 = new Label();
            this.button1 = new Button();
            this.button2 = new Button();
            this.label5 = new Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.Blue;
            this.label2.Location = new Point(365, 37);
            this.label2.Name = "label2";
            this.label2.RightToLeft = RightToLeft.Yes;
            this.label2.Size = new Size(104, 18);
            this.label2.TabIndex = 1;
            this.label2.Text = "سيتم تنفيذ الاجراء :";
            // 
            // lbl_Behavior
            // 
            this.lbl_Behavior.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lbl_Behavior.AutoSize = true;
            this.lbl_Behavior.Font = new Font("Arial", 11.25F, FontStyle.Bold);
            this.lbl_Behavior.Location = new Point(255, 37);
            this.lbl_Behavior.Name = "lbl_Behavior";
            this.lbl_Behavior.RightToLeft = RightToLeft.Yes;
            this.lbl_Behavior.Size = new Size(77, 18);
            this.lbl_Behavior.TabIndex = 2;
            this.lbl_Behavior.Text = "اغلاق الشاشة";
            this.lbl_Behavior.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Arial", 11.25F, FontStyle.Bold);
            this.label4.ForeColor = Color.Blue;
            this.label4.Location = new Point(179, 37);
            this.label4.Name = "label4";
            this.label4.RightToLeft = RightToLeft.Yes;
            this.label4.Size = new Size(59, 18);
            this.label4.TabIndex = 3;
            this.label4.Text = "بعد مرور :";
            // 
            // lbl_Time
            // 
            this.lbl_Time.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lbl_Time.AutoSize = true;
            this.lbl_Time.Font = new Font("Arial", 11.25F, FontStyle.Bold);
            this.lbl_Time.Location = new Point(52, 37);
            this.lbl_Time.Name = "lbl_Time";
            this.lbl_Time.RightToLeft = RightToLeft.Yes;
            this.lbl_Time.Size = new Size(0, 18);
            this.lbl_Time.TabIndex = 4;
            this.lbl_Time.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Arial", 11.25F, FontStyle.Bold);
            this.label3.ForeColor = Color.Red;
            this.label3.Location = new Point(6, 73);
            this.label3.Name = "label3";
            this.label3.RightToLeft = RightToLeft.Yes;
            this.label3.Size = new Size(508, 18);
            this.label3.TabIndex = 5;
            this.label3.Text = "ان كنت تريد تفيذ الاجراء الان اضغط زر تنفيذ الاجراء وان كنت تريد الغاء التنفيذ اضغط زر الغاء التنفيذ";
            // 
            // button1
            // 
            this.button1.Location = new Point(163, 110);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 6;
            this.button1.Text = "تنفيذ الاجراء";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(282, 110);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 7;
            this.button2.Text = "إلغاء التنفيذ";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // label5
            // 
            this.label5.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(45, 109);
            this.label5.Name = "label5";
            this.label5.Size = new Size(35, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "label5";
            this.label5.Visible = false;
            this.label5.TextChanged += new EventHandler(this.label5_TextChanged);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Arial", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(465, 9);
            this.label1.Name = "label1";
            this.label1.RightToLeft = RightToLeft.Yes;
            this.label1.Size = new Size(50, 22);
            this.label1.TabIndex = 9;
            this.label1.Text = "تنبيه :";
            // 
            // frm_Alarm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(520, 143);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbl_Time);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbl_Behavior);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frm_Alarm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Attention";
            this.Load += new EventHandler(this.frm_Alarm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
