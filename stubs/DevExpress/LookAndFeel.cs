// Stand-in for the DevExpress look-and-feel and skin libraries, which no package registry serves:
// a skin is a name and a colour, and the default look and feel recolours the open XtraForms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    public class UserLookAndFeel
    {
        public static readonly UserLookAndFeel Default = new UserLookAndFeel();

        private string _skinName = "DevExpress Style";
        private LookAndFeelStyle _style = LookAndFeelStyle.Skin;

        /// <summary>
        /// Raised on every change of skin or style; XtraForms recolour themselves then.
        /// </summary>
        public event EventHandler StyleChanged;

        public string SkinName
        {
            get { return _skinName; }
            set { _skinName = value; OnStyleChanged(); }
        }

        public LookAndFeelStyle Style
        {
            get { return _style; }
            set { _style = value; OnStyleChanged(); }
        }

        private void OnStyleChanged()
        {
            if (StyleChanged != null) StyleChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// The colour of a form: the skin's under the Skin style, else the style's own.
        /// </summary>
        internal Color GetBackColor()
        {
            switch (_style)
            {
                case LookAndFeelStyle.Skin:
                    foreach (Skins.SkinContainer skin in Skins.SkinManager.Default.Skins)
                        if (skin.SkinName == _skinName) return skin.BackColor;
                    return SystemColors.Control;
                case LookAndFeelStyle.Office2003: return Color.FromArgb(195, 218, 249);
                case LookAndFeelStyle.UltraFlat: return Color.WhiteSmoke;
                default: return SystemColors.Control;
            }
        }
    }

    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel(IContainer container)
        {
            container.Add(this);
        }

        public UserLookAndFeel LookAndFeel { get { return UserLookAndFeel.Default; } }
    }
}

namespace DevExpress.Skins
{
    public class SkinContainer
    {
        private readonly string _skinName;
        private readonly Color _backColor;

        public SkinContainer(string skinName, Color backColor)
        {
            _skinName = skinName;
            _backColor = backColor;
        }

        public string SkinName { get { return _skinName; } }
        internal Color BackColor { get { return _backColor; } }
    }

    public class SkinManager
    {
        public static readonly SkinManager Default = new SkinManager();

        private readonly List<SkinContainer> _skins = new List<SkinContainer>
        {
            new SkinContainer("DevExpress Style", Color.FromArgb(240, 240, 240)),
            new SkinContainer("Caramel", Color.FromArgb(237, 227, 207)),
            new SkinContainer("Money Twins", Color.FromArgb(214, 226, 241)),
            new SkinContainer("Black", Color.FromArgb(96, 96, 96)),
            new SkinContainer("Blue", Color.FromArgb(191, 219, 255)),
        };

        public List<SkinContainer> Skins { get { return _skins; } }

        internal static bool AllowFormSkins;

        /// <summary>
        /// Lets forms take the colour of the skin; without it they keep the system colours.
        /// </summary>
        public static void EnableFormSkins()
        {
            AllowFormSkins = true;
        }

        internal void Register(string skinName, Color backColor)
        {
            if (!_skins.Exists(s => s.SkinName == skinName)) _skins.Add(new SkinContainer(skinName, backColor));
        }
    }
}

namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        /// <summary>
        /// Adds the bonus skins to SkinManager.Default.Skins, once however often it is called.
        /// </summary>
        public static void Register()
        {
            Skins.SkinManager.Default.Register("Coffee", Color.FromArgb(220, 200, 170));
            Skins.SkinManager.Default.Register("Liquid Sky", Color.FromArgb(160, 200, 240));
            Skins.SkinManager.Default.Register("Pumpkin", Color.FromArgb(250, 180, 100));
            Skins.SkinManager.Default.Register("Springtime", Color.FromArgb(200, 235, 180));
        }
    }
}
