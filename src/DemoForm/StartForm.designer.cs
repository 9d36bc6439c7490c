namespace DemoForm {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraEditors;
    using System.Collections.Generic;
    using DevExpress.Skins;
    
    public partial class StartForm : RibbonForm {
        private CloseFormHandle _closeformhandle = null;
        private RibbonPage ribbonPage1;
        private RibbonPageGroup ribbonPageGroup1;
        private RibbonPageGroup ribbonPageGroup2;
        private RibbonPageGroup ribbonPageGroup3;
        private BarButtonItem barLicense;
        private BarButtonItem barTestActivate;
        private BarButtonItem barTestServer;
        private BarButtonItem barCustomer;
        private BarButtonItem barAppCode;
        private BarButtonItem barActivity;
        private RibbonPageGroup ribbonPageGroup4;
        private BarButtonItem barManualActive;
        private BarButtonItem barResetLicense;
        private BarButtonItem barResetList;
        private RibbonPageGroup ribbonPageGroup5;
        private BarButtonItem barViewLic;
        private BarButtonItem barUserProfile;
        private BarButtonItem barUserGroup;
        private RibbonPageGroup ribbonPageGroup6;
        public RibbonControl Ribbon;
        private RibbonPageCategory ribbonPageCategory1;
        private BarButtonItem barButtonItem3;
        private BarEditItem barSkinItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox skinComboBox;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private ApplicationMenu applicationMenu1;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        readonly string UILAYOUTFILE = "UILayout.xml";
        private bool _isClosing = false;

        private IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);

        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.Ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.applicationMenu1 = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
            this.barSkinItem = new DevExpress.XtraBars.BarEditItem();
            this.skinComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barLicense = new DevExpress.XtraBars.BarButtonItem();
            this.barTestActivate = new DevExpress.XtraBars.BarButtonItem();
            this.barTestServer = new DevExpress.XtraBars.BarButtonItem();
            this.barCustomer = new DevExpress.XtraBars.BarButtonItem();
            this.barAppCode = new DevExpress.XtraBars.BarButtonItem();
            this.barActivity = new DevExpress.XtraBars.BarButtonItem();
            this.barManualActive = new DevExpress.XtraBars.BarButtonItem();
            this.barResetLicense = new DevExpress.XtraBars.BarButtonItem();
            this.barResetList = new DevExpress.XtraBars.BarButtonItem();
            this.barViewLic = new DevExpress.XtraBars.BarButtonItem();
            this.barUserProfile = new DevExpress.XtraBars.BarButtonItem();
            this.barUserGroup = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageCategory1 = new DevExpress.XtraBars.Ribbon.RibbonPageCategory();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup6 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.skinComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // Ribbon
            // 
            this.Ribbon.ApplicationButtonDropDownControl = this.applicationMenu1;
            this.Ribbon.ApplicationIcon = null;
            this.Ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barLicense,
            this.barTestActivate,
            this.barTestServer,
            this.barCustomer,
            this.barAppCode,
            this.barActivity,
            this.barManualActive,
            this.barResetLicense,
            this.barResetList,
            this.barViewLic,
            this.barUserProfile,
            this.barUserGroup,
            this.barButtonItem3,
            this.barSkinItem});
            this.Ribbon.Location = new System.Drawing.Point(0, 0);
            this.Ribbon.MaxItemId = 14;
            this.Ribbon.Name = "Ribbon";
            this.Ribbon.PageCategories.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageCategory[] {
            this.ribbonPageCategory1});
            this.Ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1,
            this.skinComboBox});
            this.Ribbon.SelectedPage = this.ribbonPage1;
            this.Ribbon.Size = new System.Drawing.Size(652, 151);
            this.Ribbon.Toolbar.ItemLinks.Add(this.barSkinItem);
            this.Ribbon.ItemClick +=new ItemClickEventHandler(RibbonItem_Click);
            // 
            // applicationMenu1
            // 
            this.applicationMenu1.BottomPaneControlContainer = null;
            this.applicationMenu1.ItemLinks.Add(this.barSkinItem);
            this.applicationMenu1.Name = "applicationMenu1";
            this.applicationMenu1.Ribbon = this.Ribbon;
            this.applicationMenu1.RightPaneControlContainer = null;
            // 
            // barSkinItem
            // 
            this.barSkinItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barSkinItem.Caption = "SkinItem";
            this.barSkinItem.Edit = this.skinComboBox;
            this.barSkinItem.Id = 13;
            this.barSkinItem.Name = "barSkinItem";
            this.barSkinItem.EditValueChanged += new EventHandler(OnSkinsSelectChanged);
            // 
            // skinComboBox
            // 
            this.skinComboBox.AutoHeight = false;
            this.skinComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.skinComboBox.Name = "skinComboBox";
            this.skinComboBox.SelectedIndexChanged += new EventHandler(OnSkinsSelectChanged);
            // 
            // barLicense
            // 
            this.barLicense.Caption = "License";
            this.barLicense.Id = 0;
            this.barLicense.Name = "barLicense";
            this.barLicense.Tag = "License";
            // 
            // barTestActivate
            // 
            this.barTestActivate.Caption = "Test Activate";
            this.barTestActivate.Id = 1;
            this.barTestActivate.Name = "barTestActivate";
            this.barTestActivate.Tag = "TestRegisterLicense";
            // 
            // barTestServer
            // 
            this.barTestServer.Caption = "Server Test";
            this.barTestServer.Id = 2;
            this.barTestServer.Name = "barTestServer";
            this.barTestServer.Tag = "ActiveCode";
            // 
            // barCustomer
            // 
            this.barCustomer.Caption = "Customer";
            this.barCustomer.Id = 3;
            this.barCustomer.Name = "barCustomer";
            this.barCustomer.Tag = "Customer";
            // 
            // barAppCode
            // 
            this.barAppCode.Caption = "App Code";
            this.barAppCode.Id = 4;
            this.barAppCode.Name = "barAppCode";
            this.barAppCode.Tag = "AppCode";
            // 
            // barActivity
            // 
            this.barActivity.Caption = "Listing";
            this.barActivity.Id = 5;
            this.barActivity.Name = "barActivity";
            this.barActivity.Tag = "Activity";
            // 
            // barManualActive
            // 
            this.barManualActive.Caption = "Manual Activation";
            this.barManualActive.Id = 6;
            this.barManualActive.Name = "barManualActive";
            this.barManualActive.Tag = "ManualActive";
            // 
            // barResetLicense
            // 
            this.barResetLicense.Caption = "Reset Status";
            this.barResetLicense.Id = 7;
            this.barResetLicense.Name = "barResetLicense";
            this.barResetLicense.Tag = "ResetLicense";
            // 
            // barResetList
            // 
            this.barResetList.Caption = "Listing";
            this.barResetList.Id = 8;
            this.barResetList.Name = "barResetList";
            this.barResetList.Tag = "ResetStatus";
            // 
            // barViewLic
            // 
            this.barViewLic.Caption = "View License";
            this.barViewLic.Id = 9;
            this.barViewLic.Name = "barViewLic";
            this.barViewLic.Tag = "ViewLicense";
            // 
            // barUserProfile
            // 
            this.barUserProfile.Caption = "User";
            this.barUserProfile.Id = 10;
            this.barUserProfile.Name = "barUserProfile";
            this.barUserProfile.Tag = "UserProfile";
            // 
            // barUserGroup
            // 
            this.barUserGroup.Caption = "Group";
            this.barUserGroup.Id = 11;
            this.barUserGroup.Name = "barUserGroup";
            this.barUserGroup.Tag = "UserGroup";
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "barButtonItem3";
            this.barButtonItem3.Id = 12;
            this.barButtonItem3.Name = "barButtonItem3";
            // 
            // ribbonPageCategory1
            // 
            this.ribbonPageCategory1.Color = System.Drawing.Color.Empty;
            this.ribbonPageCategory1.Name = "ribbonPageCategory1";
            this.ribbonPageCategory1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonPageCategory1.Text = "Home";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2,
            this.ribbonPageGroup3,
            this.ribbonPageGroup4,
            this.ribbonPageGroup5,
            this.ribbonPageGroup6});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Home";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.barLicense);
            this.ribbonPageGroup1.ItemLinks.Add(this.barManualActive);
            this.ribbonPageGroup1.ItemLinks.Add(this.barResetLicense);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "License";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.AllowTextClipping = false;
            this.ribbonPageGroup2.ItemLinks.Add(this.barCustomer);
            this.ribbonPageGroup2.ItemLinks.Add(this.barAppCode);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Setup";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.AllowTextClipping = false;
            this.ribbonPageGroup3.ItemLinks.Add(this.barTestActivate);
            this.ribbonPageGroup3.ItemLinks.Add(this.barTestServer);
            this.ribbonPageGroup3.ItemLinks.Add(this.barViewLic);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "Self Test";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.AllowTextClipping = false;
            this.ribbonPageGroup4.ItemLinks.Add(this.barActivity);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.Text = "Activities";
            // 
            // ribbonPageGroup5
            // 
            this.ribbonPageGroup5.AllowTextClipping = false;
            this.ribbonPageGroup5.ItemLinks.Add(this.barResetList);
            this.ribbonPageGroup5.Name = "ribbonPageGroup5";
            this.ribbonPageGroup5.Text = "Reset Status";
            // 
            // ribbonPageGroup6
            // 
            this.ribbonPageGroup6.ItemLinks.Add(this.barUserGroup);
            this.ribbonPageGroup6.ItemLinks.Add(this.barUserProfile);
            this.ribbonPageGroup6.Name = "ribbonPageGroup6";
            this.ribbonPageGroup6.Text = "Access Rights";
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // StartForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(652, 394);
            this.Controls.Add(this.Ribbon);
            this.IsMdiContainer = true;
            this.Name = "StartForm";
            base.Ribbon = this.Ribbon;
            this.Text = "StartForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(StartForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.skinComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 关闭窗体使用(跨线程关闭窗体方法)
        /// </summary>
        private delegate void CloseFormHandle();
    }

}
