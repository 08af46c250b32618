// Stand-in for DevExpress.Utils.ToolTipController, ToolTipControlInfo and
// ToolTipControllerGetActiveObjectInfoEventArgs/-Handler: tooltips are shown with
// System.Windows.Forms.ToolTip (title and icon, plain text).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>What a tooltip shows for the object under the mouse.</summary>
    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object obj, string text)
            : this(obj, text, "", ToolTipIconType.None)
        {
        }

        public ToolTipControlInfo(object obj, string text, string title, ToolTipIconType iconType)
        {
            Object = obj;
            Text = text;
            Title = title;
            IconType = iconType;
        }

        public object Object { get; }
        public string Text { get; }
        public string Title { get; }
        public ToolTipIconType IconType { get; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        internal ToolTipControllerGetActiveObjectInfoEventArgs(Point position)
        {
            ControlMousePosition = position;
        }

        public Point ControlMousePosition { get; }
        public ToolTipControlInfo Info { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>
    /// Shows tooltips set per control (SetToolTip) and, for controls that use it (GridControl),
    /// tooltips worked out on hover through GetActiveObjectInfo.
    /// </summary>
    public class ToolTipController : Component
    {
        private readonly Dictionary<Control, ToolTip> mControlTips = new Dictionary<Control, ToolTip>();
        private ToolTip mHoverTip;
        private string mHoverKey;

        public ToolTipController(IContainer container)
        {
            container?.Add(this);
        }

        /// <summary>
        /// Only Appearance's back and fore colours are used here, copied into each ToolTip when it
        /// is made, and AppearanceTitle is never read; DevExpress applies both appearances,
        /// including fonts and title styling, when it draws a tooltip.
        /// </summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceTitle { get; } = new AppearanceObject();
        /// <summary>
        /// MaxWidth and UseNativeLookAndFeel are only stored in this stub, whereas DevExpress uses
        /// them to limit tooltip width and to choose native-style tooltips.
        /// </summary>
        public int MaxWidth { get; set; }
        public bool UseNativeLookAndFeel { get; set; }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        public void SetToolTip(Control control, string text)
        {
            GetControlTip(control).SetToolTip(control, text ?? "");
        }

        public void SetTitle(Control control, string title)
        {
            GetControlTip(control).ToolTipTitle = title ?? "";
        }

        public void SetToolTipIconType(Control control, ToolTipIconType iconType)
        {
            GetControlTip(control).ToolTipIcon = ToIcon(iconType);
        }

        /// <summary>Accepted for the designer; texts are always shown as plain text.</summary>
        public void SetAllowHtmlText(Control control, DefaultBoolean allowHtmlText)
        {
        }

        /// <summary>Asks GetActiveObjectInfo about the point and shows, changes or hides the tooltip.</summary>
        internal void OnControlMouseMove(Control control, Point position)
        {
            var args = new ToolTipControllerGetActiveObjectInfoEventArgs(position);
            GetActiveObjectInfo?.Invoke(this, args);
            ToolTipControlInfo info = args.Info;
            string key = (info == null || string.IsNullOrEmpty(info.Text)) ? null : info.Object + "\n" + info.Title + "\n" + info.Text;
            if (key == mHoverKey)
            {
                return;
            }
            HideHoverTip(control);
            if (key == null)
            {
                return;
            }
            mHoverKey = key;
            if (mHoverTip == null)
            {
                mHoverTip = CreateTip();
            }
            mHoverTip.ToolTipTitle = info.Title ?? "";
            mHoverTip.ToolTipIcon = ToIcon(info.IconType);
            mHoverTip.Show(info.Text, control, position.X + 12, position.Y + 20, 8000);
        }

        internal void HideHoverTip(Control control)
        {
            mHoverKey = null;
            mHoverTip?.Hide(control);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                mHoverTip?.Dispose();
                foreach (ToolTip tip in mControlTips.Values)
                {
                    tip.Dispose();
                }
                mControlTips.Clear();
            }
            base.Dispose(disposing);
        }

        // Each control gets its own ToolTip, so that each keeps its own title and icon.
        private ToolTip GetControlTip(Control control)
        {
            if (!mControlTips.TryGetValue(control, out ToolTip tip))
            {
                tip = CreateTip();
                mControlTips.Add(control, tip);
            }
            return tip;
        }

        private ToolTip CreateTip()
        {
            var tip = new ToolTip();
            if (Appearance.Options.UseBackColor)
            {
                tip.BackColor = Appearance.BackColor;
            }
            if (Appearance.Options.UseForeColor)
            {
                tip.ForeColor = Appearance.ForeColor;
            }
            return tip;
        }

        private static ToolTipIcon ToIcon(ToolTipIconType iconType)
        {
            // Only Warning and Question give an icon here, and Question shows the info icon;
            // DevExpress shows its own icon for each ToolTipIconType.
            switch (iconType)
            {
                case ToolTipIconType.Warning:
                    return ToolTipIcon.Warning;
                case ToolTipIconType.Question:
                    return ToolTipIcon.Info;
                default:
                    return ToolTipIcon.None;
            }
        }
    }
}
