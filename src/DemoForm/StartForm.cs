/*
 * Runs the main ribbon window: it applies the look saved in UILayout.xml, shows a login dialog,
 * and closes itself if no user is logged on. Each ribbon click is checked for access by the item's
 * Id; the item's Tag then names a class that is created by reflection and shown as an IShowForm.
 * The skin combo lists the registered skins, applies the one picked and writes it back to
 * UILayout.xml, which is read on the next start.
 */
#region Using Directives
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System.IO;
using DevExpress.UserSkins;
using DevExpress.Skins;
using SolvoRio.com.Common.DataModel;
using SolvoRio.UI.UIEdit;
using SolvoRio.com.Services;
using SolvoRio.com.Common.Common;
using SolvoRio.WMS.UI.SubClass;
using SolvoRio.Framework.Common.Entity;
using SolvoRio.com.Base;
#endregion

namespace DemoForm {
    public partial class StartForm : RibbonForm {
         public StartForm() {
            InitializeComponent();
            // The saved skin is applied before login, so the login dialog already uses it.
            LoadPreDefineSkin();
            DoLogin();
        }

        private void StartForm_Load(object sender, EventArgs e) {
            // Set when login failed; the form is about to close, so the skin list is not filled.
            if (_isClosing) return;
            LoadSkins();
        }   

        private void RibbonItem_Click(object sender, ItemClickEventArgs e) {
            if (e.Item.Tag == null) return;
            // The check uses the item's Id, which the designer sets from 0 to 13, not its Tag.
            bool isvalid = RAFacade.Instance.IsCanAccess_ByID(e.Item.Id);
            if (!isvalid) {
                MessageBox.Show(this, "You don't have the required access rights on this option.", e.Item.Caption);
                return;
            }
            // The ribbon item's Tag must match a class name prefix, e.g. Tag "License" loads
            // SolvoRio.ObriLor.UI.SubClass.LicenseSubClass; items with no Tag open nothing.
            string className = string.Format("SolvoRio.ObriLor.UI.SubClass.{0}SubClass", e.Item.Tag.ToString());
            IShowForm subform = CreateSubForm(className);
            if (subform != null) {
                subform.ShowForm(this);
            }
        }

        private IShowForm CreateSubForm(string typename) {
            IShowForm iform = null;
            // An unknown type name returns null, so the item opens nothing; the match ignores case.
            Type type = System.Type.GetType(typename, false, true);
            if (type != null) {
                // The type must implement IShowForm and have a public parameterless constructor,
                // or this line throws.
                iform = (IShowForm)System.Activator.CreateInstance(type);
            }
            return iform;
        }
 
        private void DoLogin() {
            Form loginform = RAFacade.Instance.GetLoginForm();
            // ShowDialog blocks until the login form closes; only then is the logged-on profile
            // checked.
            loginform.ShowDialog(this);
            loginform.Dispose();
            if (RAFacade.Instance.GetLogonUserProfile() == null) {
                _isClosing = true;
                this.Visible = false;
                _closeformhandle = new CloseFormHandle(this.Close);
                // Close is posted rather than called, so it runs on the UI thread after the
                // constructor returns.
                this.BeginInvoke(_closeformhandle);
            }
        }
        
        /// <summary>
        /// 加载主题
        /// </summary>
        private void LoadSkins() {
            // Each registered skin name becomes one combo entry.
            foreach (SkinContainer skin in SkinManager.Default.Skins) {
                this.skinComboBox.Items.Add(skin.SkinName);
            }
        }

        /// <summary>
        /// 设置主题
        /// </summary>
        private void OnSkinsSelectChanged(object sender, EventArgs e) {
            DevExpress.XtraEditors.ComboBoxEdit comboBox = sender as DevExpress.XtraEditors.ComboBoxEdit;
            // The handler is also wired to barSkinItem.EditValueChanged, whose sender is not a
            // ComboBoxEdit, so setting EditValue below returns here and does not save twice.
            if (comboBox == null) return;
            barSkinItem.EditValue = comboBox.Text;
            defaultLookAndFeel1.LookAndFeel.SkinName = comboBox.Text;

            UILayout uiLayout = new UILayout();
            uiLayout.Skinname = comboBox.Text;
            uiLayout.Style = "Skin";
            // Each pick overwrites the file with style "Skin" and the chosen name.
            RAFacade.Instance.GetXMLSerializerServ().SerializeToFile(UILAYOUTFILE, uiLayout);
        }

        private void LoadPreDefineSkin() {
            // With no saved file the designer's default look is kept.
            if (!System.IO.File.Exists(UILAYOUTFILE))
                return;
            UILayout uiLayout = (UILayout)RAFacade.Instance.GetXMLSerializerServ().DeserializeFromFile(UILAYOUTFILE, typeof(UILayout));
            DevExpress.LookAndFeel.LookAndFeelStyle lookAndFeelStyle = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            // The stored style matches enum names ignoring case, e.g. "flat" gives Flat; any other
            // text keeps Skin.
            if (uiLayout.Style.ToUpper() == DevExpress.LookAndFeel.LookAndFeelStyle.Flat.ToString().ToUpper()) {
                lookAndFeelStyle = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            } else if (uiLayout.Style.ToUpper() == DevExpress.LookAndFeel.LookAndFeelStyle.Office2003.ToString().ToUpper()) {
                lookAndFeelStyle = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            } else if (uiLayout.Style.ToUpper() == DevExpress.LookAndFeel.LookAndFeelStyle.Skin.ToString().ToUpper()) {
                lookAndFeelStyle = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            } else if (uiLayout.Style.ToUpper() == DevExpress.LookAndFeel.LookAndFeelStyle.Style3D.ToString().ToUpper()) {
                lookAndFeelStyle = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            } else if (uiLayout.Style.ToUpper() == DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat.ToString().ToUpper()) {
                lookAndFeelStyle = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            }

            defaultLookAndFeel1.LookAndFeel.Style = lookAndFeelStyle;
            // The skin name is applied whatever style was matched.
            defaultLookAndFeel1.LookAndFeel.SkinName = uiLayout.Skinname;
        }
    }
}
