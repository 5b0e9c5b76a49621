/*
 * Registration dialog for a borderless form. It shows purchase and registration instructions,
 * reads a license email and code, and checks them with a native routine. A successful check sets
 * ParamLists.IsRegist to 0 and saves the name and hashed code under HKEY_CURRENT_USER. A failed
 * check, "Order later" and the close button set IsRegist to 1 instead. isLoad and objMainForm
 * decide whether the dialog hides and shows a main form, or closes and refreshes one. The three
 * mouse handlers share mouseOffset and isMouseDown so the window can be dragged by its surface.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web.Security;
using System.Windows.Forms;
using CustControls;
using dradalor.Controls;
using ImageButton = dradalor.Controls.ImageButton;
using FaceManager;
using UserSettingInfoManager;
using PublicUntility;
using PublicUntility.RegistInfo;

namespace brileDex.client.DataRecovery
{
    /// <summary>
    /// Summary description for Regist.
    /// </summary>
    public class Regist : FormBase
    {
        private const string Reg_LicenseCodeKey = "License";
        private const string Reg_RegisterNameKey = "regname";
        private const string Reg_ProductRootKey = "\\Software";
        private System.ComponentModel.IContainer components;
        private DRMLabel Title_Label;
        private DRMLabel Three_Label;
        private DRMLabel Second_Label;
        private DRMLabel First_Label;
        private DRMLabel Four_Label;
        private DRMLabel Five_Label;
        private DRMLabel LicenseEMail_Label;
        private TextBox LicenseEmail_TextBox;
        private DRMLabel LicenseCode_Label;
        private TextBox LicenseCode_TextBox;
        private ImageButton BuyNow_Button;
        private ImageButton OrderLater_Button;
        private ImageButton Register_Button;
        private ImageButton Close_Button;


        //产品名字
        private const string Buy_InstallName_Key_Str = "InstallName";
        private const string Buy_Regedit_KeyName = "reg";
        private const string Buy_Setting_KeyName = "setting";
        /// <summary>
        /// The main form this dialog hands control back to. It may be null on the startup path. In
        /// that case Register creates a main form and stores it here, while Order later creates one
        /// in a local variable and leaves this field null.
        /// </summary>
        public MainForm objMainForm;
        /// <summary>
        /// Read by OrderLater_Button_Click and Register_Button_Click to pick the exit path. When it
        /// is true, both handlers close the dialog and only refresh objMainForm's title.
        /// </summary>
        public bool isLoad;
        /// <summary>
        /// Drag state written by Regist_MouseDown and read by Regist_MouseMove. isMouseDown gates
        /// the move, and mouseOffset holds the negated grab point.
        /// </summary>
        private Point mouseOffset;
        private bool isMouseDown;

        /// <summary>
        /// Releases the designer's component container, if one was created, before the base form
        /// cleans up.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Title_Label = new DRMLabel();
            this.Three_Label = new DRMLabel();
            this.Second_Label = new DRMLabel();
            this.First_Label = new DRMLabel();
            this.Four_Label = new DRMLabel();
            this.Five_Label = new DRMLabel();
            this.LicenseEMail_Label = new DRMLabel();
            this.LicenseEmail_TextBox = new TextBox();
            this.LicenseCode_Label = new DRMLabel();
            this.LicenseCode_TextBox = new TextBox();
            this.BuyNow_Button = new ImageButton();
            this.OrderLater_Button = new ImageButton();
            this.Register_Button = new ImageButton();
            this.Close_Button = new ImageButton();
            ( (System.ComponentModel.ISupportInitialize)( this.pic_main ) ).BeginInit();
            this.pic_main.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.BuyNow_Button ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.OrderLater_Button ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.Register_Button ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.Close_Button ) ).BeginInit();
            this.SuspendLayout();
            // 
            // pic_main
            // 
            this.pic_main.Size = new System.Drawing.Size( 109, 47 );
            this.btn_min.Size = new System.Drawing.Size( 11, 17 );
            this.btn_close.Size = new System.Drawing.Size( 49, 17 );
            // 
            // Title_Label
            // 
            this.Title_Label.AutoSize = true;
            this.Title_Label.BackColor = System.Drawing.Color.Transparent;
            this.Title_Label.Font = new System.Drawing.Font( "Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (System.Byte)( 0 ) ) );
            this.Title_Label.Location = new System.Drawing.Point( 145, 8 );
            this.Title_Label.Name = "Title_Label";
            this.Title_Label.Size = new System.Drawing.Size( 59, 14 );
            this.Title_Label.TabIndex = 17;
            this.Title_Label.Text = "Register";
            // 
            // Three_Label
            // 
            this.Three_Label.AutoSize = true;
            this.Three_Label.BackColor = System.Drawing.Color.Transparent;
            this.Three_Label.Font = new System.Drawing.Font( "Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (System.Byte)( 0 ) ) );
            this.Three_Label.Location = new System.Drawing.Point( 23, 124 );
            this.Three_Label.Name = "Three_Label";
            this.Three_Label.Size = new System.Drawing.Size( 259, 14 );
            this.Three_Label.TabIndex = 20;
            this.Three_Label.Text = "button to purchase a license key online.";
            // 
            // Second_Label
            // 
            this.Second_Label.AutoSize = true;
            this.Second_Label.BackColor = System.Drawing.Color.Transparent;
            this.Second_Label.Font = new System.Drawing.Font( "Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (System.Byte)( 0 ) ) );
            this.Second_Label.Location = new System.Drawing.Point( 23, 100 );
            this.Second_Label.Name = "Second_Label";
            this.Second_Label.Size = new System.Drawing.Size( 434, 14 );
            this.Second_Label.TabIndex = 19;
            this.Second_Label.Text = "full version. If you do not have a license key, please click \"Buy Now\"";
            // 
            // First_Label
            // 
            this.First_Label.AutoSize = true;
            this.First_Label.BackColor = System.Drawing.Color.Transparent;
            this.First_Label.Font = new System.Drawing.Font( "Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (System.Byte)( 0 ) ) );
            this.First_Label.Location = new System.Drawing.Point( 23, 72 );
            this.First_Label.Name = "First_Label";
            this.First_Label.Size = new System.Drawing.Size( 418, 14 );
            this.First_Label.TabIndex = 18;
            this.First_Label.Text = "If you want to recovery data to you hard disk, you should pay for";
            // 
            // Four_Label
            // 
            this.Four_Label.AutoSize = true;
            this.Four_Label.BackColor = System.Drawing.Color.Transparent;
            this.Four_Label.Font = new System.Drawing.Font( "Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (System.Byte)( 0 ) ) );
            this.Four_Label.Location = new System.Drawing.Point( 24, 207 );
            this.Four_Label.Name = "Four_Label";
            this.Four_Label.Size = new System.Drawing.Size( 434, 14 );
            this.Four_Label.TabIndex = 22;
            this.Four_Label.Text = "If you do have license key, enter it into text box and click \"Register\"";
            // 
            // Five_Label
            // 
            this.Five_Label.AutoSize = true;
            this.Five_Label.BackColor = System.Drawing.Color.Transparent;
            this.Five_Label.Font = new System.Drawing.Font( "Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (System.Byte)( 0 ) ) );
            this.Five_Label.Location = new System.Drawing.Point( 26, 231 );
            this.Five_Label.Name = "Five_Label";
            this.Five_Label.Size = new System.Drawing.Size( 123, 14 );
            this.Five_Label.TabIndex = 23;
            this.Five_Label.Text = "button to register.";
            // 
            // LicenseEMail_Label
            // 
            this.LicenseEMail_Label.AutoSize = true;
            this.LicenseEMail_Label.BackColor = System.Drawing.Color.Transparent;
            this.LicenseEMail_Label.Font = new System.Drawing.Font( "Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (System.Byte)( 0 ) ) );
            this.LicenseEMail_Label.Location = new System.Drawing.Point( 26, 288 );
            this.LicenseEMail_Label.Name = "LicenseEMail_Label";
            this.LicenseEMail_Label.Size = new System.Drawing.Size( 96, 14 );
            this.LicenseEMail_Label.TabIndex = 24;
            this.LicenseEMail_Label.Text = "License Email:";
            // 
            // LicenseEmail_TextBox
            // 
            this.LicenseEmail_TextBox.Location = new System.Drawing.Point( 144, 285 );
            this.LicenseEmail_TextBox.Name = "LicenseEmail_TextBox";
            this.LicenseEmail_TextBox.Size = new System.Drawing.Size( 287, 21 );
            this.LicenseEmail_TextBox.TabIndex = 25;
            // 
            // LicenseCode_Label
            // 
            this.LicenseCode_Label.AutoSize = true;
            this.LicenseCode_Label.BackColor = System.Drawing.Color.Transparent;
            this.LicenseCode_Label.Font = new System.Drawing.Font( "Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (System.Byte)( 0 ) ) );
            this.LicenseCode_Label.Location = new System.Drawing.Point( 26, 327 );
            this.LicenseCode_Label.Name = "LicenseCode_Label";
            this.LicenseCode_Label.Size = new System.Drawing.Size( 96, 14 );
            this.LicenseCode_Label.TabIndex = 26;
            this.LicenseCode_Label.Text = "License Code:";
            // 
            // LicenseCode_TextBox
            // 
            this.LicenseCode_TextBox.Location = new System.Drawing.Point( 144, 324 );
            this.LicenseCode_TextBox.Name = "LicenseCode_TextBox";
            this.LicenseCode_TextBox.Size = new System.Drawing.Size( 287, 21 );
            this.LicenseCode_TextBox.TabIndex = 27;
            // 
            // BuyNow_Button
            // 
            this.BuyNow_Button.BackColor = System.Drawing.Color.Transparent;

            dradalor.Controls.ImageButton.ImageType imageType1 = new dradalor.Controls.ImageButton.ImageType();
            imageType1.DisableImage = null;
            imageType1.DownImage = null;
            imageType1.HoverImage = null;
            imageType1.NormalImage = null;
            imageType1.UpImage = null;
            this.BuyNow_Button.BackControlImage = imageType1;

            this.BuyNow_Button.ButtonState = null;
            this.BuyNow_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BuyNow_Button.DisabledImage = null;
            this.BuyNow_Button.DownImage = null;
            this.BuyNow_Button.HoverImage = null;
            this.BuyNow_Button.Location = new System.Drawing.Point( 79, 152 );
            this.BuyNow_Button.Name = "BuyNow_Button";
            this.BuyNow_Button.NormalImage = null;
            this.BuyNow_Button.Size = new System.Drawing.Size( 101, 40 );
            this.BuyNow_Button.TabIndex = 30;
            this.BuyNow_Button.TabStop = false;
            this.BuyNow_Button.UpImage = null;
            this.BuyNow_Button.Click += new System.EventHandler( this.BuyNow_Button_Click );
            // 
            // OrderLater_Button
            // 
            this.OrderLater_Button.BackColor = System.Drawing.Color.Transparent;

            dradalor.Controls.ImageButton.ImageType imageType2 = new dradalor.Controls.ImageButton.ImageType();
            imageType2.DisableImage = null;
            imageType2.DownImage = null;
            imageType2.HoverImage = null;
            imageType2.NormalImage = null;
            imageType2.UpImage = null;
            this.OrderLater_Button.BackControlImage = imageType2;

            this.OrderLater_Button.ButtonState = null;
            this.OrderLater_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.OrderLater_Button.DisabledImage = null;
            this.OrderLater_Button.DownImage = null;
            this.OrderLater_Button.Font = new System.Drawing.Font( "Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (System.Byte)( 0 ) ) );
            this.OrderLater_Button.ForeColor = System.Drawing.Color.White;
            this.OrderLater_Button.HoverImage = null;
            this.OrderLater_Button.Location = new System.Drawing.Point( 25, 355 );
            this.OrderLater_Button.Name = "OrderLater_Button";
            this.OrderLater_Button.NormalImage = null;
            this.OrderLater_Button.Size = new System.Drawing.Size( 100, 51 );
            this.OrderLater_Button.TabIndex = 31;
            this.OrderLater_Button.TabStop = false;
            this.OrderLater_Button.Text = " Orderlater";
            this.OrderLater_Button.UpImage = null;
            this.OrderLater_Button.Click += new System.EventHandler( this.OrderLater_Button_Click );
            // 
            // Register_Button
            // 
            this.Register_Button.BackColor = System.Drawing.Color.Transparent;

            dradalor.Controls.ImageButton.ImageType imageType3 = new dradalor.Controls.ImageButton.ImageType();
            imageType3.DisableImage = null;
            imageType3.DownImage = null;
            imageType3.HoverImage = null;
            imageType3.NormalImage = null;
            imageType3.UpImage = null;
            this.Register_Button.BackControlImage = imageType3;

            this.Register_Button.ButtonState = null;
            this.Register_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Register_Button.DisabledImage = null;
            this.Register_Button.DownImage = null;
            this.Register_Button.Font = new System.Drawing.Font( "Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (System.Byte)( 0 ) ) );
            this.Register_Button.ForeColor = System.Drawing.Color.White;
            this.Register_Button.HoverImage = null;
            this.Register_Button.Location = new System.Drawing.Point( 147, 355 );
            this.Register_Button.Name = "Register_Button";
            this.Register_Button.NormalImage = null;
            this.Register_Button.Size = new System.Drawing.Size( 100, 51 );
            this.Register_Button.TabIndex = 32;
            this.Register_Button.TabStop = false;
            this.Register_Button.Text = "Register";
            this.Register_Button.UpImage = null;
            this.Register_Button.Click += new System.EventHandler( this.Register_Button_Click );
            // 
            // Close_Button
            // 
            this.Close_Button.BackColor = System.Drawing.Color.Transparent;

            dradalor.Controls.ImageButton.ImageType imageType4 = new dradalor.Controls.ImageButton.ImageType();
            imageType4.DisableImage = null;
            imageType4.DownImage = null;
            imageType4.HoverImage = null;
            imageType4.NormalImage = null;
            imageType4.UpImage = null;
            this.Close_Button.BackControlImage = imageType4;

            this.Close_Button.ButtonState = null;
            this.Close_Button.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Close_Button.DisabledImage = null;
            this.Close_Button.DownImage = null;
            this.Close_Button.HoverImage = null;
            this.Close_Button.Location = new System.Drawing.Point( 432, 0 );
            this.Close_Button.Name = "Close_Button";
            this.Close_Button.NormalImage = null;
            this.Close_Button.Size = new System.Drawing.Size( 29, 24 );
            this.Close_Button.TabIndex = 33;
            this.Close_Button.TabStop = false;
            this.Close_Button.UpImage = null;
            this.Close_Button.Click += new System.EventHandler( this.Close_Button_Click );
            // 
            // Regist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 476, 477 );
            this.Controls.Add( this.Close_Button );
            this.Controls.Add( this.Register_Button );
            this.Controls.Add( this.OrderLater_Button );
            this.Controls.Add( this.BuyNow_Button );
            this.Controls.Add( this.LicenseCode_TextBox );
            this.Controls.Add( this.LicenseCode_Label );
            this.Controls.Add( this.LicenseEmail_TextBox );
            this.Controls.Add( this.LicenseEMail_Label );
            this.Controls.Add( this.Five_Label );
            this.Controls.Add( this.Four_Label );
            this.Controls.Add( this.Three_Label );
            this.Controls.Add( this.Second_Label );
            this.Controls.Add( this.First_Label );
            this.Controls.Add( this.Title_Label );
            this.Font = new System.Drawing.Font( "宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (System.Byte)( 0 ) ) );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Regist";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Regist";
            this.Load += new System.EventHandler( this.Regist_Load );
            this.MouseDown += new System.Windows.Forms.MouseEventHandler( this.Regist_MouseDown );
            this.MouseMove += new System.Windows.Forms.MouseEventHandler( this.Regist_MouseMove );
            this.MouseUp += new System.Windows.Forms.MouseEventHandler( this.Regist_MouseUp );
            this.Controls.SetChildIndex( this.Title_Label, 0 );
            this.Controls.SetChildIndex( this.pic_main, 0 );
            this.Controls.SetChildIndex( this.First_Label, 0 );
            this.Controls.SetChildIndex( this.Second_Label, 0 );
            this.Controls.SetChildIndex( this.Three_Label, 0 );
            this.Controls.SetChildIndex( this.Four_Label, 0 );
            this.Controls.SetChildIndex( this.Five_Label, 0 );
            this.Controls.SetChildIndex( this.LicenseEMail_Label, 0 );
            this.Controls.SetChildIndex( this.LicenseEmail_TextBox, 0 );
            this.Controls.SetChildIndex( this.LicenseCode_Label, 0 );
            this.Controls.SetChildIndex( this.LicenseCode_TextBox, 0 );
            this.Controls.SetChildIndex( this.BuyNow_Button, 0 );
            this.Controls.SetChildIndex( this.OrderLater_Button, 0 );
            this.Controls.SetChildIndex( this.Register_Button, 0 );
            this.Controls.SetChildIndex( this.Close_Button, 0 );

            ( (System.ComponentModel.ISupportInitialize)( this.pic_main ) ).EndInit();
            this.pic_main.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.BuyNow_Button ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.OrderLater_Button ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.Register_Button ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.Close_Button ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// The calls must stay in this order. InitializeComponent creates the controls that the
        /// face loader and SetControlParent then work on.
        /// </summary>
        public Regist()
        {
            this.InitializeComponent();
            //应用导航
            FaceOption.LoadFaceForFormBase( this );
            // pic_main is not created in this file and must already exist by this point.
            this.SetControlParent();
            // The window icon is the first icon found in the running executable.
            Icon = System.Drawing.Icon.FromHandle( PublicUntility.ParamLists.ExtractIcon( 0, Application.ExecutablePath, 0 ) );
        }

        /// <summary>
        /// Every control is reparented onto pic_main so that their transparent backgrounds show
        /// pic_main rather than the bare form.
        /// </summary>
        private void SetControlParent()
        {
            First_Label.Parent = pic_main;
            Second_Label.Parent = pic_main;
            Three_Label.Parent = pic_main;
            Four_Label.Parent = pic_main;
            Five_Label.Parent = pic_main;
            LicenseCode_Label.Parent = pic_main;
            LicenseCode_TextBox.Parent = pic_main;
            LicenseEMail_Label.Parent = pic_main;
            LicenseEmail_TextBox.Parent = pic_main;
            BuyNow_Button.Parent = pic_main;
            Register_Button.Parent = pic_main;
            OrderLater_Button.Parent = pic_main;
            Close_Button.Parent = pic_main;
            Title_Label.Parent = pic_main;
        }

        private void Regist_Load( object sender, System.EventArgs e )
        {
           
        }

        /// <summary>
        /// Does nothing unless a left-button press on the form started a drag and no left-button
        /// release has ended it.
        /// </summary>
        private void Regist_MouseMove( object sender, MouseEventArgs e )
        {
            if( isMouseDown )
            {
                // Uses screen coordinates so the form follows the cursor even when it moves
                // outside the window.
                Point mousePos = Control.MousePosition;
                mousePos.Offset( mouseOffset.X, mouseOffset.Y );
                Location = mousePos;
            }
        }
        /// <summary>
        /// Only a left-button release ends the drag, matching the left-only check in
        /// Regist_MouseDown.
        /// </summary>
        private void Regist_MouseUp( object sender, MouseEventArgs e )
        {
            if( e.Button == MouseButtons.Left )
            {
                isMouseDown = false;
            }
        }
        /// <summary>
        /// The form has no border, so e.X and e.Y measured from the client origin are also offsets
        /// from the window's top-left corner. Adding their negation to the cursor position
        /// therefore keeps the grab point under the cursor.
        /// </summary>
        private void Regist_MouseDown( object sender, MouseEventArgs e )
        {
            if( e.Button == MouseButtons.Left )
            {
                // Stores the negated click point inside the form. For example, a click at (30,10)
                // followed by the cursor at screen point (500,300) puts the form at (470,290).
                mouseOffset = new Point( -e.X, -e.Y );
                isMouseDown = true;
            }
        }
        /// <summary>
        /// Closes the dialog without touching ParamLists.IsRegist or any main form.
        /// </summary>
        private void ExitBtn_Click( object sender, EventArgs e )
        {
            Close();
        }
        private void OrderLater_Button_Click( object sender, System.EventArgs e )
        {
            // Marks the session as unregistered (1) before the dialog goes away; only a successful
            // Register sets it to 0.
            ParamLists.IsRegist = 1;
            // When isLoad is true, the dialog was opened over an existing main form, and
            // objMainForm must already be set. Otherwise this is the startup path, and a main form
            // may still need to be created.
            if( !isLoad )
            {
                if( objMainForm == null )
                {
                    // On the startup path this dialog is hidden, not closed, and a new MainForm is
                    // shown in its place.
                    Hide();
                    // This instance lives only in a local variable, so objMainForm is still null
                    // after this branch.
                    MainForm mainForm = new MainForm();
                    mainForm.UpdateTitleMiddle();
                    mainForm.Show();
                }
                else
                {
                    // The dialog closes first, then the main form that was passed in is refreshed
                    // and shown.
                    Close();
                    objMainForm.UpdateTitleMiddle();
                    objMainForm.Show();
                }
            }
            else
            {
                // Here the main form is expected to be visible already, so only its title is
                // refreshed and it is not shown again.
                Close();
                objMainForm.UpdateTitleMiddle();
            }
        }

        private void BuyNow_Button_Click( object sender, System.EventArgs e )
        {
            // Always starts Internet Explorer instead of the default browser. isRenow picks which
            // purchase URL is opened.
            System.Diagnostics.Process.Start( "Iexplore.exe", BuyInfo.getBuyNowUrl( ParamLists.objProduct.isRenow ) );
        }

        /// <summary>
        /// Both fields must be non-empty before any hashing or native check runs. An empty field
        /// shows an error and leaves the dialog open.
        /// </summary>
        private void Register_Button_Click( object sender, System.EventArgs e )
        {
            if( string.IsNullOrEmpty( LicenseEmail_TextBox.Text ) )
            {
                MsgBox.Show( "Error", "\r\n\r\n\r\n\r\nEnter your License Email.", 8 );
                return;
            }
            if( string.IsNullOrEmpty( LicenseCode_TextBox.Text ) )
            {
                MsgBox.Show( "Error", "\r\n\r\n\r\n\r\nEnter your License code.", 8 );
                return;
            }
            // The email is trimmed and then used twice: as the user name for the check and as the
            // value saved to the registry.
            string userName = LicenseEmail_TextBox.Text.Trim();
            // The code is trimmed, MD5-hashed and lowercased before the check, and that same
            // lowercased hash is what gets saved to the registry, so both places must keep the
            // same form.
            string LicenseCode = FormsAuthentication.HashPasswordForStoringInConfigFile( LicenseCode_TextBox.Text.Trim(), "MD5" ).ToLower();
            // The struct starts from its default and is filled in field by field. The company and
            // product fields take the product's MD5 values. It is passed by ref to the native
            // check.
            RegistrationInfo regInfo = default( RegistrationInfo );
            regInfo.companyName = ParamLists.objProduct.RegistCompanyMD5;
            regInfo.productName = ParamLists.objProduct.RegistProductNameMD5;
            regInfo.userName = userName;
            regInfo.md5LicenseCode = LicenseCode;
            // Only a result of zero counts as a valid registration; every other value goes to the
            // failure branch.
            int result = NativeMethods.checkRegCode( ref regInfo );
            if( result == 0 )
            {
                ParamLists.IsRegist = 0;
                // Registry values are written only after a successful check. The key is created
                // first so that SetRegVal has a path to write under.
                RegistryKeys registry_Regist = new RegistryKeys( "CURRENT_USER" );
                // All keys and value names come from ParamLists, so any code that reads
                // registration back must use the same KeyPath and value names.
                registry_Regist.CreateRegKey( ParamLists.KeyPath );

                // The registry gets the trimmed email and the lowercase MD5 of the code. The code
                // as typed is never written.
                registry_Regist.SetRegVal( ParamLists.KeyPath, ParamLists.KeyName_Regname, userName );
                registry_Regist.SetRegVal( ParamLists.KeyPath, ParamLists.KeyName_License, LicenseCode );
                MsgBox.Show( "Information", "\r\n\r\n\r\n\r\nRegister successfully!", 10 );
                // The exit paths mirror Order later. On the startup path, though, the new main
                // form is stored in objMainForm and its title is set directly from the company and
                // product names instead of through UpdateTitleMiddle.
                if( !isLoad )
                {
                    if( objMainForm == null )
                    {
                        Hide();
                        // The new main form is kept in objMainForm, so later code on this dialog
                        // uses the same instance.
                        objMainForm = new MainForm();
                        objMainForm.Title_Label.Text = ParamLists.objProduct.Company_Name + " " + ParamLists.objProduct.Product_Name;
                        objMainForm.Show();
                    }
                    else
                    {
                        // On this path the title is refreshed before the dialog closes, the
                        // reverse of the isLoad branch below.
                        objMainForm.UpdateTitleMiddle();
                        Close();
                    }
                }
                else
                {
                    Close();
                    objMainForm.UpdateTitleMiddle();
                }
            }
            else
            {
                // On failure the dialog stays open with both fields unchanged, so the user can
                // correct them and try again.
                ParamLists.IsRegist = 1;
                MsgBox.Show( "Error", "\r\n\r\n\r\n\r\nRegister failure!", 8 );
            }
        }

        /// <summary>
        /// Null sender and event arguments are passed on, which works because
        /// OrderLater_Button_Click reads neither of them.
        /// </summary>
        private void Close_Button_Click( object sender, System.EventArgs e )
        {
            // Closing from the title-bar button does exactly what Order later does, so the session
            // stays unregistered.
            OrderLater_Button_Click( null, null );
        }

    }
}
