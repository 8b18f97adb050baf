/*
 * A login window that checks a name and password through User.Login, then either closes with OK or
 * turns into an account and settings manager in the same window. The constructor fills the combos
 * from Config and User.Data and restores the saved window bounds. Login and Manage both go through
 * TryLogin; Manage shows the user list. New and Edit open the edit rows with ShowEdit, and Ok
 * validates, saves through User.Add or User.NewPassword, then calls HideEdit. The _add flag
 * carries the chosen mode from ShowEdit to the Ok handler. Closing stores the chosen COM ports
 * back into Config.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
namespace Elrivio{
	public class FormLogin: FormBase{
		private ErrorProvider errorProvider;
		private Timer timerError;
		private XTableLayoutPanel xTableLayoutPanel;
		private XComboBox xComboBoxName;
		private XLabel xLabelLogin;
		private XLabel xLabelPassword;
		private XLabel xLabelLanguage;
		private XLabel xLabelController;
		private XLabel xLabelBalance;
		private XTextBox xTextBoxPassword;
		private XLabel xLabelKeyboard;
		private XLabel xLabelCapsLock;
		private Timer timerCapsLock;
		private XComboBox xComboBoxLanguage;
		private XTableLayoutPanel xTableLayoutPanelButtons;
		private XButton xButtonLogin;
		private XButton xButtonManage;
		private XButton xButtonContinue;
		private XComboBox xComboBoxController;
		private XComboBox xComboBoxBalance;
		private XListView xListViewUsers;
		private ColumnHeader columnHeaderName;
		private ColumnHeader columnHeaderLevel;
		private ColumnHeader columnHeaderCreatedBy;
		private XCheckBox xCheckBoxAllowGuest;
		private XCheckBox xCheckBoxAllowEmpty;
		private XCheckBox xCheckBoxAllowOperator;
		private ColumnHeader columnHeaderEnd;
		private XButton xButtonNew;
		private XButton xButtonEdit;
		private XButton xButtonDelete;
		private XButton xButtonOk;
		private XButton xButtonCancel;
		private XLabel xLabelAccountName;
		private XTextBox xTextBoxAccountName;
		private XTextBox xTextBoxAccountPassword1;
		private XTextBox xTextBoxAccountPassword2;
		private XComboBox xComboBoxAccountLevel;
		private XLabel xLabelAccountPassword1;
		private XLabel xLabelAccountPassword2;
		private XLabel xLabelAccountLevel;
		/// <summary>
		/// Set by ShowEdit: true while the edit rows create a new account, false while they change
		/// the password of the selected one. xButtonOk_Click reads it to pick its checks and its
		/// save call.
		/// </summary>
		private bool _add=true;
		private System.ComponentModel.IContainer components=null;
		public FormLogin(){
			InitializeComponent();
			Lng.ParentAdd(this, components);
			// When App.IsLng is false the constructor returns right after registering with Lng, so
			// icons, saved bounds and combo contents are left unset.
			if( App.IsLng==false ) return;
			Help.Subscribe(this);
			Text=string.Format("{0} {1}", App.Version, Config.Instance.CaptionText);
			Icon=Res.CreateIcon("elrivio.ico");
			xButtonLogin.Image=Res.GetImage("Buttons.ok.ico");
			xButtonManage.Image=Res.GetImage("Buttons.edit.ico");
			xButtonNew.Image=Res.GetImage("Buttons.add.ico");
			xButtonDelete.Image=Res.GetImage("Buttons.delete.ico");
			xButtonEdit.Image=Res.GetImage("Buttons.edit.ico");
			xButtonOk.Image=Res.GetImage("Buttons.ok.ico");
			xButtonCancel.Image=Res.GetImage("Buttons.cancel.ico");
			xButtonContinue.Image=Res.GetImage("Buttons.ok.ico");
			xCheckBoxAllowGuest.Checked=User.Data.AllowGuestAccount;
			xCheckBoxAllowEmpty.Checked=User.Data.AllowEmptyPassword;
			xCheckBoxAllowOperator.Checked=User.Data.AllowOperatorCreate;
			// The label starts hidden; timerCapsLock_Tick sets its visibility from the real Caps
			// Lock state.
			xLabelCapsLock.Blink(true);
			// A saved width of 0 means no bounds were ever recorded, so the window is centered;
			// otherwise the position and size stored by the LocationChanged and SizeChanged
			// handlers are restored.
			if( Config.Instance.FormLoginW==0 )
				StartPosition=FormStartPosition.CenterScreen;
			else{
				Location=new System.Drawing.Point(Config.Instance.FormLoginX, Config.Instance.FormLoginY);
				Size=new System.Drawing.Size(Config.Instance.FormLoginW, Config.Instance.FormLoginH);
			}
			FillLanguages();
			 // Name:
			xComboBoxName.Items.Add(User.Levels.Administrator.ToString());
			xComboBoxName.Items.Add(User.Levels.Debugger.ToString());
			xComboBoxName.Text=Config.Instance.LastUser;
			 // Controller:
			for( int n=1; n<=20; n++ ){
				xComboBoxController.Items.Add("COM"+n.ToString());
				xComboBoxBalance.Items.Add("COM"+n.ToString());
			}
			xComboBoxController.Text=Config.Instance.ElrivioComPort;
			xComboBoxBalance.Text=Config.Instance.BalanceComPort;
		}
		 // Functions:
		private void FillLanguages(){
			xComboBoxLanguage.BeginUpdate();
			xComboBoxLanguage.Items.Clear();
			foreach( string locale in Lng.GetLocales ){
				int i=xComboBoxLanguage.Items.Add(new ComboItem(locale, Res.GetFlag(locale)));
				if( Lng.Locale==locale )
					xComboBoxLanguage.SelectedIndex=i;
			}
			xComboBoxLanguage.EndUpdate();
		}
		/// <summary>
		/// Shows only one error icon at a time. The timer is stopped and the provider cleared
		/// first, so an earlier message disappears and the 4000 ms countdown starts over;
		/// timerError_Tick removes the icon. The negative padding pulls the icon back over the
		/// control's right edge.
		/// </summary>
		private void Error(Control control, string error){
			timerError.Stop();
			errorProvider.Clear();
			errorProvider.SetIconPadding(control, -17);
			errorProvider.SetError(control, error);
			timerError.Start();
		}
		/// <summary>
		/// Returns the result of User.Login. On failure it focuses the password box and shows the
		/// login error there, so both Login and Manage report a bad password the same way.
		/// </summary>
		private bool TryLogin(){
			if( User.Login(xComboBoxName.Text, xTextBoxPassword.Text) )
				return true;
			else{
				xTextBoxPassword.Focus();
				Error(xTextBoxPassword, Msg.FormLogin.Error.Login);
				return false;
			}
		}
		/// <summary>
		/// Rebuilds the list from User.Data.UserDataAccounts with name, level name and creator
		/// columns. A row whose name equals the argument is selected and scrolled into view.
		/// </summary>
		private void FillUsers(string name=""){
			xListViewUsers.BeginUpdate();
			xListViewUsers.Items.Clear();
			foreach( User.UserData.UserDataAccount account in User.Data.UserDataAccounts ){
				ListViewItem i=xListViewUsers.Items.Add(account.Name);
				i.SubItems.Add( User.GetLevelName(account.Level));
				i.SubItems.Add(account.CreatedBy);
				if( name==account.Name ){
					i.Selected=true;
					i.Focused=true;
					i.EnsureVisible();
				}
			}
			// Only the default empty argument falls back to selecting the first row. A name that
			// matches no account leaves nothing selected.
			if( name=="" )
				if( xListViewUsers.Items.Count>0 ){
					xListViewUsers.Items[0].Selected=true;
					xListViewUsers.Items[0].Focused=true;
				}
			xListViewUsers.SizeContent();
			xListViewUsers.EndUpdate();
		}
		/// <summary>
		/// Swaps the management controls for the edit rows. The list is disabled so the selection
		/// cannot change during editing. With add false, the name and level fields stay disabled,
		/// so only the password can change.
		/// </summary>
		private void ShowEdit(bool add){
			_add=add;
			xTableLayoutPanel.SuspendLayout();
			xLabelAccountName.Visible=
			xTextBoxAccountName.Visible=true;
			xLabelAccountPassword1.Visible=
			xTextBoxAccountPassword1.Visible=true;
			xLabelAccountPassword2.Visible=
			xTextBoxAccountPassword2.Visible=true;
			xLabelAccountLevel.Visible=
			xComboBoxAccountLevel.Visible=true;
			xButtonOk.Visible=
			xButtonCancel.Visible=true;
			xLabelController.Visible=
			xComboBoxController.Visible=false;
			xLabelBalance.Visible=
			xComboBoxBalance.Visible=false;
			xCheckBoxAllowGuest.Visible=
			xCheckBoxAllowEmpty.Visible=
			xCheckBoxAllowOperator.Visible=false;
			xButtonContinue.Visible=
			xButtonNew.Visible=
			xButtonEdit.Visible=
			xButtonDelete.Visible=false;
			xListViewUsers.Enabled=false;
			xTextBoxAccountName.Enabled=add;
			xComboBoxAccountLevel.Enabled=add;
			if( add )
				xTextBoxAccountName.Focus();
			else
				xTextBoxAccountPassword1.Focus();
			xTableLayoutPanel.ResumeLayout();
		}
		/// <summary>
		/// Reverses ShowEdit and returns focus to the user list.
		/// </summary>
		private void HideEdit(){
			xTableLayoutPanel.SuspendLayout();
			xLabelAccountName.Visible=
			xTextBoxAccountName.Visible=false;
			xLabelAccountPassword1.Visible=
			xTextBoxAccountPassword1.Visible=false;
			xLabelAccountPassword2.Visible=
			xTextBoxAccountPassword2.Visible=false;
			xLabelAccountLevel.Visible=
			xComboBoxAccountLevel.Visible=false;
			xButtonOk.Visible=
			xButtonCancel.Visible=false;
			xLabelController.Visible=
			xComboBoxController.Visible=true;
			xLabelBalance.Visible=
			xComboBoxBalance.Visible=true;
			xCheckBoxAllowGuest.Visible=
			xCheckBoxAllowEmpty.Visible=
			xCheckBoxAllowOperator.Visible=true;
			xButtonContinue.Visible=
			xButtonNew.Visible=
			xButtonEdit.Visible=
			xButtonDelete.Visible=true;
			xListViewUsers.Enabled=true;
			xListViewUsers.Focus();
			xTableLayoutPanel.ResumeLayout();
		}
		private void timerError_Tick(object sender, EventArgs e){
			timerError.Stop();
			errorProvider.Clear();
		}
		/// <summary>
		/// Only Normal-state bounds are stored, so minimizing or maximizing does not overwrite the
		/// size to restore next time.
		/// </summary>
		private void FormLogin_LocationChanged(object sender, EventArgs e){
			if( WindowState==FormWindowState.Normal ){
				Config.Instance.FormLoginX=Left;
				Config.Instance.FormLoginY=Top;
			}
		}
		private void FormLogin_SizeChanged(object sender, EventArgs e){
			if( WindowState==FormWindowState.Normal ){
				Config.Instance.FormLoginW=Width;
				Config.Instance.FormLoginH=Height;
			}
		}
		/// <summary>
		/// Lng.ParentDelete pairs with the Lng.ParentAdd call in the constructor.
		/// </summary>
		private void FormLogin_FormClosing(object sender, FormClosingEventArgs e){
			Config.Instance.ElrivioComPort=xComboBoxController.Text;
			Config.Instance.BalanceComPort=xComboBoxBalance.Text;
			Lng.ParentDelete(this);
		}
		/// <summary>
		/// Polled on every tick: a culture name such as "en-US" becomes "EN". The label text is
		/// only reassigned when it changes.
		/// </summary>
		private void timerCapsLock_Tick(object sender, EventArgs e){
			string text=InputLanguage.CurrentInputLanguage.Culture.Name.Split('-')[0].ToUpper();
			if( xLabelKeyboard.Text!=text )
				xLabelKeyboard.Text=text;
			xLabelCapsLock.Visible=Control.IsKeyLocked(Keys.CapsLock);
		}
		private void xTextBoxPassword_KeyDown(object sender, KeyEventArgs e){
			if( e.KeyCode==Keys.Return )
				xButtonLogin.PerformClick();
		}
		private void xButtonLogin_Click(object sender, EventArgs e){
			if( TryLogin() )
				DialogResult=DialogResult.OK;
		}
		/// <summary>
		/// After a successful login this turns the window into the manager. The level combo skips
		/// the first enum name, so entry n-1 holds level n. For example, level value 3 sits at
		/// index 2, which is why other code uses SelectedIndex+1 and Level-1.
		/// </summary>
		private void xButtonManage_Click(object sender, EventArgs e){
			if( TryLogin() ){
				 // Controls:
				xTableLayoutPanel.SuspendLayout();
				string[] levelNames=Enum.GetNames(typeof(User.Levels));
				for( int n=1; n<levelNames.Length; n++ )
					xComboBoxAccountLevel.Items.Add(User.GetLevelName((User.Levels)n));
				FillUsers();
				xLabelController.Visible=xComboBoxController.Visible=true;
				xLabelBalance.Visible=xComboBoxBalance.Visible=true;
				xButtonContinue.Visible=
				xButtonNew.Visible=
				xButtonEdit.Visible=
				xButtonDelete.Visible=true;
				xListViewUsers.Visible=true;
				xCheckBoxAllowGuest.Visible=
				xCheckBoxAllowEmpty.Visible=
				xCheckBoxAllowOperator.Visible=true;
				xButtonLogin.Visible=false;
				xButtonManage.Visible=false;
				xLabelPassword.Visible=
				xTextBoxPassword.Visible=
				xLabelKeyboard.Visible=
				xLabelCapsLock.Visible=false;
				timerCapsLock.Stop();
				xLabelLanguage.Visible=
				xComboBoxLanguage.Visible=false;
				xComboBoxName.Enabled=false;
				xComboBoxName.DropDownStyle=ComboBoxStyle.Simple;
				// Users other than administrators see the ports and the three settings but cannot
				// change them.
				if( User.IsAdministrator==false ){
					xComboBoxController.DropDownStyle=
					xComboBoxBalance.DropDownStyle=ComboBoxStyle.Simple;
					xComboBoxController.Enabled=
					xComboBoxBalance.Enabled=false;
					xCheckBoxAllowGuest.Enabled=
					xCheckBoxAllowEmpty.Enabled=
					xCheckBoxAllowOperator.Enabled=false;
				}
				xTableLayoutPanel.ResumeLayout();
				 // Focus:
				xComboBoxController.SelectionLength=0;
				xComboBoxBalance.SelectionLength=0;
				xListViewUsers.Focus();
			}
		}
		private void xButtonContinue_Click(object sender, EventArgs e){
			DialogResult=DialogResult.OK;
		}
		/// <summary>
		/// Index -1 arrives when there is no item to paint. The default locale is drawn with the
		/// localized language caption instead of its code. The flag sits 2 px in, and the text
		/// starts 18 px from the left edge.
		/// </summary>
		private void xComboBoxLanguage_DrawItem(object sender, DrawItemEventArgs e){
			if( e.Index==-1 )
				return;
			ComboItem item=xComboBoxLanguage.Items[e.Index] as ComboItem;
			string text=Lng.IsDefault(item.Locale) ? Msg.FormLogin.Language : item.Locale;
			e.DrawBackground();
			e.Graphics.DrawImage(item.Image, e.Bounds.Left+2, e.Bounds.Top+2);
			e.Graphics.DrawString(text, xComboBoxLanguage.Font, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(e.Bounds.Left+18, e.Bounds.Top, e.Bounds.Width-18, e.Bounds.Height));
			e.DrawFocusRectangle();
		}
		/// <summary>
		/// Lng.Locale is only reassigned when the chosen locale differs from the current one.
		/// </summary>
		private void xComboBoxLanguage_SelectedIndexChanged(object sender, EventArgs e){
			ComboItem item=xComboBoxLanguage.Items[xComboBoxLanguage.SelectedIndex] as ComboItem;
			if( Lng.Locale!=item.Locale ){
				Lng.Locale=null;
				Lng.Locale=item.Locale;
			}
		}
		/// <summary>
		/// Click fires after Checked has toggled. Each change is stored in User.Data at once and
		/// followed by User.Write.
		/// </summary>
		private void xCheckBoxAllowGuest_Click(object sender, EventArgs e){
			User.Data.AllowGuestAccount=xCheckBoxAllowGuest.Checked;
			User.Write();
		}
		private void xCheckBoxAllowEmpty_Click(object sender, EventArgs e){
			User.Data.AllowEmptyPassword=xCheckBoxAllowEmpty.Checked;
			User.Write();
		}
		private void xCheckBoxAllowOperator_Click(object sender, EventArgs e){
			User.Data.AllowOperatorCreate=xCheckBoxAllowOperator.Checked;
			User.Write();
		}
		/// <summary>
		/// This permission switch is repeated in Edit and Delete. Guest and Laborer are always
		/// refused, Operator only while AllowOperatorCreate is off, and every other level falls
		/// through.
		/// </summary>
		private void xButtonNew_Click(object sender, EventArgs e){
			switch( User.Level ){
				case User.Levels.Guest:
					Error(xButtonNew, Msg.FormLogin.Error.ModifyGuest);
					return;
				case User.Levels.Laborer:
					Error(xButtonNew, Msg.FormLogin.Error.ModifyLaborer);
					return;
				case User.Levels.Operator:
					if( User.Data.AllowOperatorCreate==false ){
						Error(xButtonNew, Msg.FormLogin.Error.ModifyOperator);
						return;
					}
					break;
			}
			xTextBoxAccountName.Text="";
			xTextBoxAccountPassword1.Text="";
			xTextBoxAccountPassword2.Text="";
			// A new account starts at the creator's own level, converted to the combo index with
			// Level-1.
			xComboBoxAccountLevel.SelectedIndex=(int)User.Level-1;
			ShowEdit(true);
		}
		private void xButtonEdit_Click(object sender, EventArgs e){
			switch( User.Level ){
				case User.Levels.Guest:
					Error(xButtonEdit, Msg.FormLogin.Error.ModifyGuest);
					return;
				case User.Levels.Laborer:
					Error(xButtonEdit, Msg.FormLogin.Error.ModifyLaborer);
					return;
				case User.Levels.Operator:
					if( User.Data.AllowOperatorCreate==false ){
						Error(xButtonEdit, Msg.FormLogin.Error.ModifyOperator);
						return;
					}
					break;
			}
			if( xListViewUsers.SelectedItems.Count==0 )
				Error(xButtonEdit, Msg.FormLogin.Error.ModifyNoSelect);
			else{
				// The account is found by the displayed name; Ok refuses duplicate names when
				// adding, so the first match is the row's account.
				User.UserData.UserDataAccount account=User.Data.UserDataAccounts.First(item => item.Name==xListViewUsers.SelectedItems[0].Text);
				// Accounts with a higher level than the logged-in user cannot be edited.
				if( account.Level>User.Level )
					Error(xButtonEdit, Msg.FormLogin.Error.ModifyLevel);
				else{
					xTextBoxAccountName.Text=account.Name;
					xTextBoxAccountPassword1.Text=account.Password;
					xTextBoxAccountPassword2.Text=account.Password;
					xComboBoxAccountLevel.SelectedIndex=(int)account.Level-1;
					ShowEdit(false);
				}
			}
		}
		private void xButtonDelete_Click(object sender, EventArgs e){
			switch( User.Level ){
				case User.Levels.Guest:
					Error(xButtonDelete, Msg.FormLogin.Error.ModifyGuest);
					return;
				case User.Levels.Laborer:
					Error(xButtonDelete, Msg.FormLogin.Error.ModifyLaborer);
					return;
				case User.Levels.Operator:
					if( User.Data.AllowOperatorCreate==false ){
						Error(xButtonDelete, Msg.FormLogin.Error.ModifyOperator);
						return;
					}
					break;
			}
			if( xListViewUsers.SelectedItems.Count==0 )
				Error(xButtonDelete, Msg.FormLogin.Error.ModifyNoSelect);
			else{
				User.UserData.UserDataAccount account=User.Data.UserDataAccounts.First(item => item.Name==xListViewUsers.SelectedItems[0].Text);
				if( account.Level>User.Level )
					Error(xButtonDelete, Msg.FormLogin.Error.ModifyLevel);
				else if( account.Name==User.Levels.Administrator.ToString() || account.Name==User.Levels.Debugger.ToString() || account.Name==User.Name )
					Error(xButtonDelete, Msg.FormLogin.Error.DelSpecial);
				else
					if( FormMsg.Show(Msg.FormLogin.Message.DeleteUser, MessageBoxButtons.OKCancel)==DialogResult.OK ){
						User.Delete(account);
						FillUsers();
					}
			}
		}
		/// <summary>
		/// Checks run in this order, and the first failure shows its error and focuses the field:
		/// empty name (add only), duplicate name (add only), password mismatch, empty password
		/// unless allowed, level above the user's own (add only).
		/// </summary>
		private void xButtonOk_Click(object sender, EventArgs e){
			if( _add && xTextBoxAccountName.IsEmpty ){
				Error(xTextBoxAccountName, Msg.FormLogin.Error.AddNameEmpty);
				xTextBoxAccountName.Focus();
			}else{
				if( _add ){
					foreach( User.UserData.UserDataAccount item in User.Data.UserDataAccounts )
						if( item.Name==xTextBoxAccountName.Text ){
							Error(xTextBoxAccountName, Msg.FormLogin.Error.AddNameUnique);
							xTextBoxAccountName.Focus();
							return;
						}
				}
				if( xTextBoxAccountPassword1.Text!=xTextBoxAccountPassword2.Text ){
					Error(xTextBoxAccountPassword1, Msg.FormLogin.Error.AddPassword);
					xTextBoxAccountPassword1.Focus();
				}else if( User.Data.AllowEmptyPassword==false && xTextBoxAccountPassword1.IsEmpty ){
					Error(xTextBoxAccountPassword1, Msg.FormLogin.Error.AddPasswordEmpty);
					xTextBoxAccountPassword1.Focus();
				}else if( _add && xComboBoxAccountLevel.SelectedIndex+1>(int)User.Level ){
					Error(xComboBoxAccountLevel, Msg.FormLogin.Error.AddLevel);
					xComboBoxAccountLevel.Focus();
				}else{
					if( _add ){
						User.UserData.UserDataAccount account=new User.UserData.UserDataAccount();
						account.Name=xTextBoxAccountName.Text;
						account.Password=xTextBoxAccountPassword1.Text;
						account.Level=(User.Levels)(xComboBoxAccountLevel.SelectedIndex+1);
						// Records the creator's name followed by the day and month, for example
						// "name 05.03".
						account.CreatedBy=User.Name+" "+DateTime.Now.ToString("dd.MM");
						User.Add(account);
					}else
						User.NewPassword(xTextBoxAccountName.Text, xTextBoxAccountPassword1.Text);
					// Refreshes the list with the saved account selected before restoring the
					// management controls.
					FillUsers(xTextBoxAccountName.Text);
					HideEdit();
				}
			}
		}
		private void xButtonCancel_Click(object sender, EventArgs e){
			HideEdit();
		}
		/// <summary>
		/// Escape in any edit field acts as Cancel.
		/// </summary>
		private void Account_KeyDown(object sender, KeyEventArgs e){
			if( e.KeyCode==Keys.Escape )
				xButtonCancel.PerformClick();
		}
		/// <summary>
		/// Focus goes to the password because the name is prefilled with the last user.
		/// </summary>
		private void FormLogin_Shown(object sender, EventArgs e){
			xTextBoxPassword.Focus();
		}
		/// <summary>
		/// A double-click runs Edit with all of its permission and selection checks.
		/// </summary>
		private void xListViewUsers_DoubleClick(object sender, EventArgs e){
			xButtonEdit.PerformClick();
		}
		 // Designer:
		protected override void Dispose(bool disposing){if( disposing && (components!=null) )components.Dispose();base.Dispose(disposing);}
		/// <summary>
		/// Builds a two-column, 15-row grid. Row 6 (the user list) takes the remaining height and
		/// row 14 holds the button strip. Management and edit controls start hidden, timerError
		/// fires after 4000 ms, and timerCapsLock is enabled from the start.
		/// </summary>
		private void InitializeComponent(){
			this.components=new System.ComponentModel.Container();
			this.errorProvider=new System.Windows.Forms.ErrorProvider(this.components);
			this.timerError=new System.Windows.Forms.Timer(this.components);
			this.xTableLayoutPanel=new Elrivio.XTableLayoutPanel();
			this.xCheckBoxAllowOperator=new Elrivio.XCheckBox();
			this.xCheckBoxAllowEmpty=new Elrivio.XCheckBox();
			this.xCheckBoxAllowGuest=new Elrivio.XCheckBox();
			this.xListViewUsers=new Elrivio.XListView();
			this.columnHeaderName=new System.Windows.Forms.ColumnHeader();
			this.columnHeaderLevel=new System.Windows.Forms.ColumnHeader();
			this.columnHeaderCreatedBy=new System.Windows.Forms.ColumnHeader();
			this.columnHeaderEnd=new System.Windows.Forms.ColumnHeader();
			this.xTableLayoutPanelButtons=new Elrivio.XTableLayoutPanel();
			this.xButtonLogin=new Elrivio.XButton();
			this.xButtonManage=new Elrivio.XButton();
			this.xButtonContinue=new Elrivio.XButton();
			this.xButtonNew=new Elrivio.XButton();
			this.xButtonEdit=new Elrivio.XButton();
			this.xButtonDelete=new Elrivio.XButton();
			this.xButtonOk=new Elrivio.XButton();
			this.xButtonCancel=new Elrivio.XButton();
			this.xComboBoxName=new Elrivio.XComboBox();
			this.xLabelLogin=new Elrivio.XLabel();
			this.xLabelPassword=new Elrivio.XLabel();
			this.xLabelLanguage=new Elrivio.XLabel();
			this.xLabelController=new Elrivio.XLabel();
			this.xLabelBalance=new Elrivio.XLabel();
			this.xTextBoxPassword=new Elrivio.XTextBox();
			this.xLabelKeyboard=new Elrivio.XLabel();
			this.xLabelCapsLock=new Elrivio.XLabel();
			this.xComboBoxLanguage=new Elrivio.XComboBox();
			this.xComboBoxController=new Elrivio.XComboBox();
			this.xComboBoxBalance=new Elrivio.XComboBox();
			this.xLabelAccountName=new Elrivio.XLabel();
			this.xTextBoxAccountName=new Elrivio.XTextBox();
			this.xTextBoxAccountPassword1=new Elrivio.XTextBox();
			this.xTextBoxAccountPassword2=new Elrivio.XTextBox();
			this.xComboBoxAccountLevel=new Elrivio.XComboBox();
			this.xLabelAccountPassword1=new Elrivio.XLabel();
			this.xLabelAccountPassword2=new Elrivio.XLabel();
			this.xLabelAccountLevel=new Elrivio.XLabel();
			this.timerCapsLock=new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.xTableLayoutPanel.SuspendLayout();
			this.xTableLayoutPanelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// errorProvider
			// 
			this.errorProvider.BlinkStyle=System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
			this.errorProvider.ContainerControl=this;
			// 
			// timerError
			// 
			this.timerError.Interval=4000;
			this.timerError.Tick+=new System.EventHandler(this.timerError_Tick);
			// 
			// xTableLayoutPanel
			// 
			this.xTableLayoutPanel.ColumnCount=2;
			this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.xTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.xTableLayoutPanel.Controls.Add(this.xCheckBoxAllowOperator, 0, 9);
			this.xTableLayoutPanel.Controls.Add(this.xCheckBoxAllowEmpty, 0, 8);
			this.xTableLayoutPanel.Controls.Add(this.xCheckBoxAllowGuest, 0, 7);
			this.xTableLayoutPanel.Controls.Add(this.xListViewUsers, 0, 6);
			this.xTableLayoutPanel.Controls.Add(this.xTableLayoutPanelButtons, 0, 14);
			this.xTableLayoutPanel.Controls.Add(this.xComboBoxName, 1, 0);
			this.xTableLayoutPanel.Controls.Add(this.xLabelLogin, 0, 0);
			this.xTableLayoutPanel.Controls.Add(this.xLabelPassword, 0, 1);
			this.xTableLayoutPanel.Controls.Add(this.xLabelLanguage, 0, 3);
			this.xTableLayoutPanel.Controls.Add(this.xLabelController, 0, 4);
			this.xTableLayoutPanel.Controls.Add(this.xLabelBalance, 0, 5);
			this.xTableLayoutPanel.Controls.Add(this.xTextBoxPassword, 1, 1);
			this.xTableLayoutPanel.Controls.Add(this.xLabelKeyboard, 0, 2);
			this.xTableLayoutPanel.Controls.Add(this.xLabelCapsLock, 1, 2);
			this.xTableLayoutPanel.Controls.Add(this.xComboBoxLanguage, 1, 3);
			this.xTableLayoutPanel.Controls.Add(this.xComboBoxController, 1, 4);
			this.xTableLayoutPanel.Controls.Add(this.xComboBoxBalance, 1, 5);
			this.xTableLayoutPanel.Controls.Add(this.xLabelAccountName, 0, 10);
			this.xTableLayoutPanel.Controls.Add(this.xTextBoxAccountName, 1, 10);
			this.xTableLayoutPanel.Controls.Add(this.xTextBoxAccountPassword1, 1, 11);
			this.xTableLayoutPanel.Controls.Add(this.xTextBoxAccountPassword2, 1, 12);
			this.xTableLayoutPanel.Controls.Add(this.xComboBoxAccountLevel, 1, 13);
			this.xTableLayoutPanel.Controls.Add(this.xLabelAccountPassword1, 0, 11);
			this.xTableLayoutPanel.Controls.Add(this.xLabelAccountPassword2, 0, 12);
			this.xTableLayoutPanel.Controls.Add(this.xLabelAccountLevel, 0, 13);
			this.xTableLayoutPanel.Dock=System.Windows.Forms.DockStyle.Fill;
			this.xTableLayoutPanel.Location=new System.Drawing.Point(3, 23);
			this.xTableLayoutPanel.Name="xTableLayoutPanel";
			this.xTableLayoutPanel.RowCount=15;
			this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.xTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.xTableLayoutPanel.Size=new System.Drawing.Size(622, 402);
			this.xTableLayoutPanel.TabIndex=0;
			// 
			// xCheckBoxAllowOperator
			// 
			this.xCheckBoxAllowOperator.Anchor=System.Windows.Forms.AnchorStyles.Left;
			this.xCheckBoxAllowOperator.AutoSize=true;
			this.xTableLayoutPanel.SetColumnSpan(this.xCheckBoxAllowOperator, 2);
			this.xCheckBoxAllowOperator.Location=new System.Drawing.Point(0, 281);
			this.xCheckBoxAllowOperator.Margin=new System.Windows.Forms.Padding(0);
			this.xCheckBoxAllowOperator.Name="xCheckBoxAllowOperator";
			this.xCheckBoxAllowOperator.Size=new System.Drawing.Size(108, 17);
			this.xCheckBoxAllowOperator.TabIndex=8;
			this.xCheckBoxAllowOperator.Text="Operator manage";
			this.xCheckBoxAllowOperator.Tooltip="Allow operator to manage accounts";
			this.xCheckBoxAllowOperator.UseVisualStyleBackColor=true;
			this.xCheckBoxAllowOperator.Visible=false;
			this.xCheckBoxAllowOperator.Click+=new System.EventHandler(this.xCheckBoxAllowOperator_Click);
			// 
			// xCheckBoxAllowEmpty
			// 
			this.xCheckBoxAllowEmpty.Anchor=System.Windows.Forms.AnchorStyles.Left;
			this.xCheckBoxAllowEmpty.AutoSize=true;
			this.xTableLayoutPanel.SetColumnSpan(this.xCheckBoxAllowEmpty, 2);
			this.xCheckBoxAllowEmpty.Location=new System.Drawing.Point(0, 264);
			this.xCheckBoxAllowEmpty.Margin=new System.Windows.Forms.Padding(0);
			this.xCheckBoxAllowEmpty.Name="xCheckBoxAllowEmpty";
			this.xCheckBoxAllowEmpty.Size=new System.Drawing.Size(108, 17);
			this.xCheckBoxAllowEmpty.TabIndex=7;
			this.xCheckBoxAllowEmpty.Text="Empty passwords";
			this.xCheckBoxAllowEmpty.Tooltip="Allow empty password";
			this.xCheckBoxAllowEmpty.UseVisualStyleBackColor=true;
			this.xCheckBoxAllowEmpty.Visible=false;
			this.xCheckBoxAllowEmpty.Click+=new System.EventHandler(this.xCheckBoxAllowEmpty_Click);
			// 
			// xCheckBoxAllowGuest
			// 
			this.xCheckBoxAllowGuest.Anchor=System.Windows.Forms.AnchorStyles.Left;
			this.xCheckBoxAllowGuest.AutoSize=true;
			this.xTableLayoutPanel.SetColumnSpan(this.xCheckBoxAllowGuest, 2);
			this.xCheckBoxAllowGuest.Location=new System.Drawing.Point(0, 247);
			this.xCheckBoxAllowGuest.Margin=new System.Windows.Forms.Padding(0);
			this.xCheckBoxAllowGuest.Name="xCheckBoxAllowGuest";
			this.xCheckBoxAllowGuest.Size=new System.Drawing.Size(59, 17);
			this.xCheckBoxAllowGuest.TabIndex=6;
			this.xCheckBoxAllowGuest.Text="Guests";
			this.xCheckBoxAllowGuest.Tooltip="Allow guest account";
			this.xCheckBoxAllowGuest.UseVisualStyleBackColor=true;
			this.xCheckBoxAllowGuest.Visible=false;
			this.xCheckBoxAllowGuest.Click+=new System.EventHandler(this.xCheckBoxAllowGuest_Click);
			// 
			// xListViewUsers
			// 
			this.xListViewUsers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderName,
            this.columnHeaderLevel,
            this.columnHeaderCreatedBy,
            this.columnHeaderEnd});
			this.xTableLayoutPanel.SetColumnSpan(this.xListViewUsers, 2);
			this.xListViewUsers.Dock=System.Windows.Forms.DockStyle.Fill;
			this.xListViewUsers.Location=new System.Drawing.Point(0, 117);
			this.xListViewUsers.Margin=new System.Windows.Forms.Padding(0);
			this.xListViewUsers.MultiSelect=false;
			this.xListViewUsers.Name="xListViewUsers";
			this.xListViewUsers.Size=new System.Drawing.Size(622, 130);
			this.xListViewUsers.TabIndex=5;
			this.xListViewUsers.UseCompatibleStateImageBehavior=false;
			this.xListViewUsers.Visible=false;
			this.xListViewUsers.DoubleClick+=new System.EventHandler(this.xListViewUsers_DoubleClick);
			// 
			// columnHeaderName
			// 
			this.columnHeaderName.Tag="Name";
			this.columnHeaderName.Text="Name";
			this.columnHeaderName.Width=42;
			// 
			// columnHeaderLevel
			// 
			this.columnHeaderLevel.Tag="Level";
			this.columnHeaderLevel.Text="Level";
			this.columnHeaderLevel.Width=40;
			// 
			// columnHeaderCreatedBy
			// 
			this.columnHeaderCreatedBy.Tag="CreatedBy";
			this.columnHeaderCreatedBy.Text="Created by";
			this.columnHeaderCreatedBy.Width=155;
			// 
			// columnHeaderEnd
			// 
			this.columnHeaderEnd.Tag="#";
			this.columnHeaderEnd.Text="";
			// 
			// xTableLayoutPanelButtons
			// 
			this.xTableLayoutPanelButtons.AutoSize=true;
			this.xTableLayoutPanelButtons.AutoSizeMode=System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.xTableLayoutPanelButtons.ColumnCount=9;
			this.xTableLayoutPanel.SetColumnSpan(this.xTableLayoutPanelButtons, 2);
			this.xTableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.xTableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.xTableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.xTableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.xTableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.xTableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.xTableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.xTableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.xTableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
			this.xTableLayoutPanelButtons.Controls.Add(this.xButtonLogin, 0, 0);
			this.xTableLayoutPanelButtons.Controls.Add(this.xButtonManage, 1, 0);
			this.xTableLayoutPanelButtons.Controls.Add(this.xButtonContinue, 2, 0);
			this.xTableLayoutPanelButtons.Controls.Add(this.xButtonNew, 3, 0);
			this.xTableLayoutPanelButtons.Controls.Add(this.xButtonEdit, 4, 0);
			this.xTableLayoutPanelButtons.Controls.Add(this.xButtonDelete, 5, 0);
			this.xTableLayoutPanelButtons.Controls.Add(this.xButtonOk, 6, 0);
			this.xTableLayoutPanelButtons.Controls.Add(this.xButtonCancel, 7, 0);
			this.xTableLayoutPanelButtons.Location=new System.Drawing.Point(0, 379);
			this.xTableLayoutPanelButtons.Margin=new System.Windows.Forms.Padding(0);
			this.xTableLayoutPanelButtons.Name="xTableLayoutPanelButtons";
			this.xTableLayoutPanelButtons.RowCount=1;
			this.xTableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.xTableLayoutPanelButtons.Size=new System.Drawing.Size(605, 23);
			this.xTableLayoutPanelButtons.TabIndex=13;
			// 
			// xButtonLogin
			// 
			this.xButtonLogin.Location=new System.Drawing.Point(0, 0);
			this.xButtonLogin.Margin=new System.Windows.Forms.Padding(0);
			this.xButtonLogin.Name="xButtonLogin";
			this.xButtonLogin.Size=new System.Drawing.Size(75, 23);
			this.xButtonLogin.TabIndex=0;
			this.xButtonLogin.Text="Login";
			this.xButtonLogin.Tooltip="Login under specified name";
			this.xButtonLogin.UseVisualStyleBackColor=true;
			this.xButtonLogin.Click+=new System.EventHandler(this.xButtonLogin_Click);
			// 
			// xButtonManage
			// 
			this.xButtonManage.Location=new System.Drawing.Point(75, 0);
			this.xButtonManage.Margin=new System.Windows.Forms.Padding(0);
			this.xButtonManage.Name="xButtonManage";
			this.xButtonManage.Size=new System.Drawing.Size(75, 23);
			this.xButtonManage.TabIndex=1;
			this.xButtonManage.Text="Manage";
			this.xButtonManage.Tooltip="Manage accounts and settings";
			this.xButtonManage.UseVisualStyleBackColor=true;
			this.xButtonManage.Click+=new System.EventHandler(this.xButtonManage_Click);
			// 
			// xButtonContinue
			// 
			this.xButtonContinue.Location=new System.Drawing.Point(150, 0);
			this.xButtonContinue.Margin=new System.Windows.Forms.Padding(0);
			this.xButtonContinue.Name="xButtonContinue";
			this.xButtonContinue.Size=new System.Drawing.Size(75, 23);
			this.xButtonContinue.TabIndex=2;
			this.xButtonContinue.Text="Continue";
			this.xButtonContinue.Tooltip="Continue working";
			this.xButtonContinue.UseVisualStyleBackColor=true;
			this.xButtonContinue.Visible=false;
			this.xButtonContinue.Click+=new System.EventHandler(this.xButtonContinue_Click);
			// 
			// xButtonNew
			// 
			this.xButtonNew.Location=new System.Drawing.Point(225, 0);
			this.xButtonNew.Margin=new System.Windows.Forms.Padding(0);
			this.xButtonNew.Name="xButtonNew";
			this.xButtonNew.Size=new System.Drawing.Size(75, 23);
			this.xButtonNew.TabIndex=3;
			this.xButtonNew.Text="New";
			this.xButtonNew.Tooltip="New user";
			this.xButtonNew.UseVisualStyleBackColor=true;
			this.xButtonNew.Visible=false;
			this.xButtonNew.Click+=new System.EventHandler(this.xButtonNew_Click);
			// 
			// xButtonEdit
			// 
			this.xButtonEdit.Location=new System.Drawing.Point(300, 0);
			this.xButtonEdit.Margin=new System.Windows.Forms.Padding(0);
			this.xButtonEdit.Name="xButtonEdit";
			this.xButtonEdit.Size=new System.Drawing.Size(75, 23);
			this.xButtonEdit.TabIndex=4;
			this.xButtonEdit.Text="Edit";
			this.xButtonEdit.Tooltip="Modify selected account";
			this.xButtonEdit.UseVisualStyleBackColor=true;
			this.xButtonEdit.Visible=false;
			this.xButtonEdit.Click+=new System.EventHandler(this.xButtonEdit_Click);
			// 
			// xButtonDelete
			// 
			this.xButtonDelete.Location=new System.Drawing.Point(375, 0);
			this.xButtonDelete.Margin=new System.Windows.Forms.Padding(0);
			this.xButtonDelete.Name="xButtonDelete";
			this.xButtonDelete.Size=new System.Drawing.Size(75, 23);
			this.xButtonDelete.TabIndex=5;
			this.xButtonDelete.Text="Delete";
			this.xButtonDelete.Tooltip="Delete selected users";
			this.xButtonDelete.UseVisualStyleBackColor=true;
			this.xButtonDelete.Visible=false;
			this.xButtonDelete.Click+=new System.EventHandler(this.xButtonDelete_Click);
			// 
			// xButtonOk
			// 
			this.xButtonOk.Location=new System.Drawing.Point(450, 0);
			this.xButtonOk.Margin=new System.Windows.Forms.Padding(0);
			this.xButtonOk.Name="xButtonOk";
			this.xButtonOk.Size=new System.Drawing.Size(75, 23);
			this.xButtonOk.TabIndex=6;
			this.xButtonOk.Text="Ok";
			this.xButtonOk.Tooltip="Confirm account";
			this.xButtonOk.UseVisualStyleBackColor=true;
			this.xButtonOk.Visible=false;
			this.xButtonOk.Click+=new System.EventHandler(this.xButtonOk_Click);
			// 
			// xButtonCancel
			// 
			this.xButtonCancel.Location=new System.Drawing.Point(525, 0);
			this.xButtonCancel.Margin=new System.Windows.Forms.Padding(0);
			this.xButtonCancel.Name="xButtonCancel";
			this.xButtonCancel.Size=new System.Drawing.Size(75, 23);
			this.xButtonCancel.TabIndex=7;
			this.xButtonCancel.Text="Cancel";
			this.xButtonCancel.Tooltip="Cancel";
			this.xButtonCancel.UseVisualStyleBackColor=true;
			this.xButtonCancel.Visible=false;
			this.xButtonCancel.Click+=new System.EventHandler(this.xButtonCancel_Click);
			// 
			// xComboBoxName
			// 
			this.xComboBoxName.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.xComboBoxName.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDown;
			this.xComboBoxName.FormattingEnabled=true;
			this.xComboBoxName.Location=new System.Drawing.Point(58, 0);
			this.xComboBoxName.Margin=new System.Windows.Forms.Padding(0);
			this.xComboBoxName.Name="xComboBoxName";
			this.xComboBoxName.Size=new System.Drawing.Size(564, 21);
			this.xComboBoxName.TabIndex=0;
			// 
			// xLabelLogin
			// 
			this.xLabelLogin.Anchor=System.Windows.Forms.AnchorStyles.Left;
			this.xLabelLogin.Location=new System.Drawing.Point(0, 4);
			this.xLabelLogin.Margin=new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.xLabelLogin.Name="xLabelLogin";
			this.xLabelLogin.Size=new System.Drawing.Size(33, 13);
			this.xLabelLogin.TabIndex=0;
			this.xLabelLogin.Text="Login";
			this.xLabelLogin.Tooltip="Login name";
			// 
			// xLabelPassword
			// 
			this.xLabelPassword.Anchor=System.Windows.Forms.AnchorStyles.Left;
			this.xLabelPassword.Location=new System.Drawing.Point(0, 24);
			this.xLabelPassword.Margin=new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.xLabelPassword.Name="xLabelPassword";
			this.xLabelPassword.Size=new System.Drawing.Size(53, 13);
			this.xLabelPassword.TabIndex=0;
			this.xLabelPassword.Text="Password";
			this.xLabelPassword.Tooltip="Name";
			// 
			// xLabelLanguage
			// 
			this.xLabelLanguage.Anchor=System.Windows.Forms.AnchorStyles.Left;
			this.xLabelLanguage.Location=new System.Drawing.Point(0, 58);
			this.xLabelLanguage.Margin=new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.xLabelLanguage.Name="xLabelLanguage";
			this.xLabelLanguage.Size=new System.Drawing.Size(55, 13);
			this.xLabelLanguage.TabIndex=0;
			this.xLabelLanguage.Text="Language";
			this.xLabelLanguage.Tooltip="Language";
			// 
			// xLabelController
			// 
			this.xLabelController.Anchor=System.Windows.Forms.AnchorStyles.Left;
			this.xLabelController.Location=new System.Drawing.Point(0, 79);
			this.xLabelController.Margin=new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.xLabelController.Name="xLabelController";
			this.xLabelController.Size=new System.Drawing.Size(51, 13);
			this.xLabelController.TabIndex=0;
			this.xLabelController.Text="Controller";
			this.xLabelController.Tooltip="Controller com-port";
			this.xLabelController.Visible=false;
			// 
			// xLabelBalance
			// 
			this.xLabelBalance.Anchor=System.Windows.Forms.AnchorStyles.Left;
			this.xLabelBalance.Location=new System.Drawing.Point(0, 100);
			this.xLabelBalance.Margin=new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.xLabelBalance.Name="xLabelBalance";
			this.xLabelBalance.Size=new System.Drawing.Size(46, 13);
			this.xLabelBalance.TabIndex=0;
			this.xLabelBalance.Text="Balance";
			this.xLabelBalance.Tooltip="Balance com-port";
			this.xLabelBalance.Visible=false;
			// 
			// xTextBoxPassword
			// 
			this.xTextBoxPassword.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.xTextBoxPassword.ForeColor=System.Drawing.SystemColors.WindowText;
			this.xTextBoxPassword.Location=new System.Drawing.Point(58, 21);
			this.xTextBoxPassword.Margin=new System.Windows.Forms.Padding(0);
			this.xTextBoxPassword.Name="xTextBoxPassword";
			this.xTextBoxPassword.Size=new System.Drawing.Size(564, 20);
			this.xTextBoxPassword.TabIndex=1;
			this.xTextBoxPassword.UseSystemPasswordChar=true;
			this.xTextBoxPassword.KeyDown+=new System.Windows.Forms.KeyEventHandler(this.xTextBoxPassword_KeyDown);
			// 
			// xLabelKeyboard
			// 
			this.xLabelKeyboard.Anchor=System.Windows.Forms.AnchorStyles.Right;
			this.xLabelKeyboard.Location=new System.Drawing.Point(41, 41);
			this.xLabelKeyboard.Margin=new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.xLabelKeyboard.Name="xLabelKeyboard";
			this.xLabelKeyboard.Size=new System.Drawing.Size(14, 13);
			this.xLabelKeyboard.TabIndex=0;
			this.xLabelKeyboard.Text="#";
			this.xLabelKeyboard.Tooltip="Keyboard language";
			// 
			// xLabelCapsLock
			// 
			this.xLabelCapsLock.Anchor=System.Windows.Forms.AnchorStyles.Right;
			this.xLabelCapsLock.Location=new System.Drawing.Point(561, 41);
			this.xLabelCapsLock.Margin=new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.xLabelCapsLock.Name="xLabelCapsLock";
			this.xLabelCapsLock.Size=new System.Drawing.Size(58, 13);
			this.xLabelCapsLock.TabIndex=0;
			this.xLabelCapsLock.Text="Caps Lock";
			this.xLabelCapsLock.Tooltip="Caps Lock is ON";
			this.xLabelCapsLock.Visible=false;
			// 
			// xComboBoxLanguage
			// 
			this.xComboBoxLanguage.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.xComboBoxLanguage.DrawMode=System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.xComboBoxLanguage.FormattingEnabled=true;
			this.xComboBoxLanguage.Location=new System.Drawing.Point(58, 54);
			this.xComboBoxLanguage.Margin=new System.Windows.Forms.Padding(0);
			this.xComboBoxLanguage.Name="xComboBoxLanguage";
			this.xComboBoxLanguage.Size=new System.Drawing.Size(564, 21);
			this.xComboBoxLanguage.TabIndex=2;
			this.xComboBoxLanguage.DrawItem+=new System.Windows.Forms.DrawItemEventHandler(this.xComboBoxLanguage_DrawItem);
			this.xComboBoxLanguage.SelectedIndexChanged+=new System.EventHandler(this.xComboBoxLanguage_SelectedIndexChanged);
			// 
			// xComboBoxController
			// 
			this.xComboBoxController.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.xComboBoxController.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDown;
			this.xComboBoxController.FormattingEnabled=true;
			this.xComboBoxController.Location=new System.Drawing.Point(58, 75);
			this.xComboBoxController.Margin=new System.Windows.Forms.Padding(0);
			this.xComboBoxController.Name="xComboBoxController";
			this.xComboBoxController.Size=new System.Drawing.Size(564, 21);
			this.xComboBoxController.TabIndex=3;
			this.xComboBoxController.Visible=false;
			// 
			// xComboBoxBalance
			// 
			this.xComboBoxBalance.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.xComboBoxBalance.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDown;
			this.xComboBoxBalance.FormattingEnabled=true;
			this.xComboBoxBalance.Location=new System.Drawing.Point(58, 96);
			this.xComboBoxBalance.Margin=new System.Windows.Forms.Padding(0);
			this.xComboBoxBalance.Name="xComboBoxBalance";
			this.xComboBoxBalance.Size=new System.Drawing.Size(564, 21);
			this.xComboBoxBalance.TabIndex=4;
			this.xComboBoxBalance.Visible=false;
			// 
			// xLabelAccountName
			// 
			this.xLabelAccountName.Anchor=System.Windows.Forms.AnchorStyles.Left;
			this.xLabelAccountName.Location=new System.Drawing.Point(0, 301);
			this.xLabelAccountName.Margin=new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.xLabelAccountName.Name="xLabelAccountName";
			this.xLabelAccountName.Size=new System.Drawing.Size(35, 13);
			this.xLabelAccountName.TabIndex=0;
			this.xLabelAccountName.Text="Name";
			this.xLabelAccountName.Tooltip="Account name";
			this.xLabelAccountName.Visible=false;
			// 
			// xTextBoxAccountName
			// 
			this.xTextBoxAccountName.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.xTextBoxAccountName.ForeColor=System.Drawing.SystemColors.WindowText;
			this.xTextBoxAccountName.Location=new System.Drawing.Point(58, 298);
			this.xTextBoxAccountName.Margin=new System.Windows.Forms.Padding(0);
			this.xTextBoxAccountName.Name="xTextBoxAccountName";
			this.xTextBoxAccountName.Size=new System.Drawing.Size(564, 20);
			this.xTextBoxAccountName.TabIndex=9;
			this.xTextBoxAccountName.Visible=false;
			this.xTextBoxAccountName.KeyDown+=new System.Windows.Forms.KeyEventHandler(this.Account_KeyDown);
			// 
			// xTextBoxAccountPassword1
			// 
			this.xTextBoxAccountPassword1.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.xTextBoxAccountPassword1.ForeColor=System.Drawing.SystemColors.WindowText;
			this.xTextBoxAccountPassword1.Location=new System.Drawing.Point(58, 318);
			this.xTextBoxAccountPassword1.Margin=new System.Windows.Forms.Padding(0);
			this.xTextBoxAccountPassword1.Name="xTextBoxAccountPassword1";
			this.xTextBoxAccountPassword1.Size=new System.Drawing.Size(564, 20);
			this.xTextBoxAccountPassword1.TabIndex=10;
			this.xTextBoxAccountPassword1.UseSystemPasswordChar=true;
			this.xTextBoxAccountPassword1.Visible=false;
			this.xTextBoxAccountPassword1.KeyDown+=new System.Windows.Forms.KeyEventHandler(this.Account_KeyDown);
			// 
			// xTextBoxAccountPassword2
			// 
			this.xTextBoxAccountPassword2.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.xTextBoxAccountPassword2.ForeColor=System.Drawing.SystemColors.WindowText;
			this.xTextBoxAccountPassword2.Location=new System.Drawing.Point(58, 338);
			this.xTextBoxAccountPassword2.Margin=new System.Windows.Forms.Padding(0);
			this.xTextBoxAccountPassword2.Name="xTextBoxAccountPassword2";
			this.xTextBoxAccountPassword2.Size=new System.Drawing.Size(564, 20);
			this.xTextBoxAccountPassword2.TabIndex=11;
			this.xTextBoxAccountPassword2.UseSystemPasswordChar=true;
			this.xTextBoxAccountPassword2.Visible=false;
			this.xTextBoxAccountPassword2.KeyDown+=new System.Windows.Forms.KeyEventHandler(this.Account_KeyDown);
			// 
			// xComboBoxAccountLevel
			// 
			this.xComboBoxAccountLevel.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.xComboBoxAccountLevel.FormattingEnabled=true;
			this.xComboBoxAccountLevel.Location=new System.Drawing.Point(58, 358);
			this.xComboBoxAccountLevel.Margin=new System.Windows.Forms.Padding(0);
			this.xComboBoxAccountLevel.Name="xComboBoxAccountLevel";
			this.xComboBoxAccountLevel.Size=new System.Drawing.Size(564, 21);
			this.xComboBoxAccountLevel.TabIndex=12;
			this.xComboBoxAccountLevel.Visible=false;
			this.xComboBoxAccountLevel.KeyDown+=new System.Windows.Forms.KeyEventHandler(this.Account_KeyDown);
			// 
			// xLabelAccountPassword1
			// 
			this.xLabelAccountPassword1.Anchor=System.Windows.Forms.AnchorStyles.Left;
			this.xLabelAccountPassword1.Location=new System.Drawing.Point(0, 321);
			this.xLabelAccountPassword1.Margin=new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.xLabelAccountPassword1.Name="xLabelAccountPassword1";
			this.xLabelAccountPassword1.Size=new System.Drawing.Size(53, 13);
			this.xLabelAccountPassword1.TabIndex=0;
			this.xLabelAccountPassword1.Text="Password";
			this.xLabelAccountPassword1.Tooltip="Password";
			this.xLabelAccountPassword1.Visible=false;
			// 
			// xLabelAccountPassword2
			// 
			this.xLabelAccountPassword2.Anchor=System.Windows.Forms.AnchorStyles.Left;
			this.xLabelAccountPassword2.Location=new System.Drawing.Point(0, 341);
			this.xLabelAccountPassword2.Margin=new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.xLabelAccountPassword2.Name="xLabelAccountPassword2";
			this.xLabelAccountPassword2.Size=new System.Drawing.Size(53, 13);
			this.xLabelAccountPassword2.TabIndex=0;
			this.xLabelAccountPassword2.Text="Password";
			this.xLabelAccountPassword2.Tooltip="Password (second time)";
			this.xLabelAccountPassword2.Visible=false;
			// 
			// xLabelAccountLevel
			// 
			this.xLabelAccountLevel.Anchor=System.Windows.Forms.AnchorStyles.Left;
			this.xLabelAccountLevel.Location=new System.Drawing.Point(0, 362);
			this.xLabelAccountLevel.Margin=new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.xLabelAccountLevel.Name="xLabelAccountLevel";
			this.xLabelAccountLevel.Size=new System.Drawing.Size(33, 13);
			this.xLabelAccountLevel.TabIndex=0;
			this.xLabelAccountLevel.Text="Level";
			this.xLabelAccountLevel.Tooltip="Account level";
			this.xLabelAccountLevel.Visible=false;
			// 
			// timerCapsLock
			// 
			this.timerCapsLock.Enabled=true;
			this.timerCapsLock.Tick+=new System.EventHandler(this.timerCapsLock_Tick);
			// 
			// FormLogin
			// 
			this.AutoScaleDimensions=new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize=new System.Drawing.Size(628, 428);
			this.Controls.Add(this.xTableLayoutPanel);
			this.MinimumSize=new System.Drawing.Size(308, 226);
			this.Name="FormLogin";
			this.FormClosing+=new System.Windows.Forms.FormClosingEventHandler(this.FormLogin_FormClosing);
			this.Shown+=new System.EventHandler(this.FormLogin_Shown);
			this.LocationChanged+=new System.EventHandler(this.FormLogin_LocationChanged);
			this.SizeChanged+=new System.EventHandler(this.FormLogin_SizeChanged);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.xTableLayoutPanel.ResumeLayout(false);
			this.xTableLayoutPanel.PerformLayout();
			this.xTableLayoutPanelButtons.ResumeLayout(false);
			this.xTableLayoutPanelButtons.PerformLayout();
			this.ResumeLayout(false);
		}
		 // Designer (objects):
		private class ComboItem{
			/// <summary>
			/// Holds one language entry: the locale string used by SelectedIndexChanged and
			/// DrawItem, and the flag image drawn beside it.
			/// </summary>
			public string Locale;
			public System.Drawing.Image Image;
			public ComboItem(string locale, System.Drawing.Image image){
				Locale=locale;
				Image=image;
			}
		}
	}
}
