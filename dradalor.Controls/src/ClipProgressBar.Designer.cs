namespace dradalor.Controls
{
    partial class ClipProgressBar
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer_Scoll = new System.Windows.Forms.Timer(this.components);
            this.panelP_LeftRight = new System.Windows.Forms.Panel();
            this.RightButtomP_IB = new ImageButton();
            this.LeftButtomP_IB = new ImageButton();
            this.panelP_LeftRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RightButtomP_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftButtomP_IB)).BeginInit();
            this.SuspendLayout();
            // 
            // timer_Scoll
            // 
            this.timer_Scoll.Interval = 1000;
            this.timer_Scoll.Tick += new System.EventHandler(this.timer_Scoll_Tick);
            // 
            // panelP_LeftRight
            // 
            this.panelP_LeftRight.BackColor = System.Drawing.Color.Transparent;
            this.panelP_LeftRight.Controls.Add(this.RightButtomP_IB);
            this.panelP_LeftRight.Controls.Add(this.LeftButtomP_IB);
            this.panelP_LeftRight.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelP_LeftRight.Location = new System.Drawing.Point(0, 62);
            this.panelP_LeftRight.Name = "panelP_LeftRight";
            this.panelP_LeftRight.Size = new System.Drawing.Size(484, 10);
            this.panelP_LeftRight.TabIndex = 47;
            // 
            // RightButtomP_IB
            // 
            this.RightButtomP_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.RightButtomP_IB.DisabledImage = global::dradalor.Controls.Properties.Resources.right4;
            this.RightButtomP_IB.DownImage = global::dradalor.Controls.Properties.Resources.right3;
            this.RightButtomP_IB.HoverImage = global::dradalor.Controls.Properties.Resources.right2;
            this.RightButtomP_IB.Location = new System.Drawing.Point(473, 0);
            this.RightButtomP_IB.Name = "RightButtomP_IB";
            this.RightButtomP_IB.NormalImage = global::dradalor.Controls.Properties.Resources.right1;
            this.RightButtomP_IB.Size = new System.Drawing.Size(10, 10);
            this.RightButtomP_IB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.RightButtomP_IB.TabIndex = 13;
            this.RightButtomP_IB.TabStop = false;
            this.RightButtomP_IB.UpImage = global::dradalor.Controls.Properties.Resources.right1;
            this.RightButtomP_IB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RightButtom_IB_MouseDown);
            this.RightButtomP_IB.MouseMove += new System.Windows.Forms.MouseEventHandler(this.RightButtom_IB_MouseMove);
            this.RightButtomP_IB.MouseUp += new System.Windows.Forms.MouseEventHandler(this.RightButtom_IB_MouseUp);
            // 
            // LeftButtomP_IB
            // 
            this.LeftButtomP_IB.BackColor = System.Drawing.Color.Transparent;
            this.LeftButtomP_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.LeftButtomP_IB.DisabledImage = global::dradalor.Controls.Properties.Resources.left4;
            this.LeftButtomP_IB.DownImage = global::dradalor.Controls.Properties.Resources.left3;
            this.LeftButtomP_IB.HoverImage = global::dradalor.Controls.Properties.Resources.left2;
            this.LeftButtomP_IB.Location = new System.Drawing.Point(3, 1);
            this.LeftButtomP_IB.Name = "LeftButtomP_IB";
            this.LeftButtomP_IB.NormalImage = global::dradalor.Controls.Properties.Resources.left1;
            this.LeftButtomP_IB.Size = new System.Drawing.Size(10, 10);
            this.LeftButtomP_IB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.LeftButtomP_IB.TabIndex = 12;
            this.LeftButtomP_IB.TabStop = false;
            this.LeftButtomP_IB.UpImage = global::dradalor.Controls.Properties.Resources.left1;
            this.LeftButtomP_IB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LeftButtom_IB_MouseDown);
            this.LeftButtomP_IB.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LeftButtom_IB_MouseMove);
            this.LeftButtomP_IB.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LeftButtom_IB_MouseUp);
            // 
            // ClipProgressBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelP_LeftRight);
            this.Name = "ClipProgressBar";
            this.Size = new System.Drawing.Size(484, 72);
            this.SizeChanged += new System.EventHandler(this.ClipProgressBar_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ProgressBar_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ProgressBar_MouseDown);
            this.MouseLeave += new System.EventHandler(this.PlayProgressBar_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ProgressBar_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ProgressBar_MouseUp);
            this.Resize += new System.EventHandler(this.ProgressBar_Resize);
            this.panelP_LeftRight.ResumeLayout(false);
            this.panelP_LeftRight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RightButtomP_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftButtomP_IB)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Timer timer_Scoll;
        private System.Windows.Forms.Panel panelP_LeftRight;
        private ImageButton RightButtomP_IB;
        private ImageButton LeftButtomP_IB;
    }
}
