// Stand-in for DevComponents DotNetBar's IpAddressInput control, which no package registry here
// serves. It is a plain Windows Forms text box with only the members that SettingDlg uses.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eCornerType { Square }

    public enum eShortcut { F2 }

    public enum eDotNetBarStyle { StyleManagerControlled }

    public class ElementStyle
    {
        public string Class { get; set; }
        public eCornerType CornerType { get; set; }
    }

    public class InputButtonSettings
    {
        public eShortcut Shortcut { get; set; }
    }
}

namespace DevComponents.Editors
{
    using DevComponents.DotNetBar;

    public enum eHorizontalAlignment { Center }

    public class IpAddressInput : TextBox, ISupportInitialize
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();
        private readonly InputButtonSettings buttonFreeText = new InputButtonSettings();
        private eHorizontalAlignment inputHorizontalAlignment;

        public bool AutoOverwrite { get; set; }
        public eDotNetBarStyle Style { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ElementStyle BackgroundStyle { get { return backgroundStyle; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public InputButtonSettings ButtonFreeText { get { return buttonFreeText; } }

        public eHorizontalAlignment InputHorizontalAlignment
        {
            get { return inputHorizontalAlignment; }
            set
            {
                inputHorizontalAlignment = value;
                TextAlign = (HorizontalAlignment)Enum.Parse(typeof(HorizontalAlignment), value.ToString());
            }
        }

        /// <summary>
        /// The address as typed or set. Setting null or "" clears it; anything that is not four
        /// dot-separated numbers from 0 to 255 throws a FormatException.
        /// </summary>
        public string Value
        {
            get { return Text; }
            set
            {
                if (!String.IsNullOrEmpty(value) && !IsAddress(value))
                    throw new FormatException("Not an IP address: " + value);
                Text = value ?? "";
            }
        }

        private static bool IsAddress(string strValue)
        {
            string[] strParts = strValue.Split('.');
            byte bPart;
            return strParts.Length == 4 && Array.TrueForAll(strParts, x => Byte.TryParse(x, NumberStyles.None, CultureInfo.InvariantCulture, out bPart));
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
