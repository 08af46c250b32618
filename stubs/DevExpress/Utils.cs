// Stand-in for DevExpress utility types: DevExpress.Utils (DefaultBoolean, HorzAlignment,
// ToolTipIconType, EditorShowMode, AppearanceObject, SerializableAppearanceObject, KeyShortcut,
// SuperToolTip, ImageCollection, ImageCollectionStreamer), DevExpress.Utils.Drawing (ObjectState),
// DevExpress.LookAndFeel (LookAndFeelStyle, UserLookAndFeel) and DevExpress.Data (ColumnSortOrder,
// plus the internal ValueHelper that reads and writes bound row properties).
// Only what the component's files use; images are blank placeholders.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }

    public enum HorzAlignment { Default, Center }

    public enum ToolTipIconType { None, Question, Warning }

    /// <summary>When a grid cell opens its editor.</summary>
    public enum EditorShowMode { Default, Click }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public LinearGradientMode GradientMode { get; set; }
        public Image Image { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key)
        {
        }
    }

    /// <summary>Rich tooltip of an editor button; the designer passes null.</summary>
    public class SuperToolTip
    {
    }

    /// <summary>Serialized image list; the component's resources hold null for it.</summary>
    public class ImageCollectionStreamer
    {
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection(IContainer container)
        {
            container?.Add(this);
        }

        public ImageCollectionStreamer ImageStream { get; set; }
        public Images Images { get; } = new Images();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>The images of an ImageCollection; images are blank placeholders, so their keys are not kept.</summary>
    public class Images
    {
        public void SetKeyName(int index, string name)
        {
        }
    }
}

namespace DevExpress.Utils.Drawing
{
    public enum ObjectState { Normal, Disabled }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Style3D, Skin }

    public class UserLookAndFeel
    {
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }

    /// <summary>Reads, writes, compares and matches the values of bound row objects.</summary>
    internal static class ValueHelper
    {
        /// <summary>The property named fieldName of the row's type or of one of its interfaces.</summary>
        public static PropertyDescriptor FindProperty(object row, string fieldName)
        {
            if (row == null || string.IsNullOrEmpty(fieldName))
            {
                return null;
            }
            PropertyDescriptor property = TypeDescriptor.GetProperties(row).Find(fieldName, false);
            foreach (Type type in row.GetType().GetInterfaces())
            {
                if (property != null)
                {
                    break;
                }
                property = TypeDescriptor.GetProperties(type).Find(fieldName, false);
            }
            return property;
        }

        public static object GetValue(object row, string fieldName)
        {
            return FindProperty(row, fieldName)?.GetValue(row);
        }

        /// <summary>Writes value, converted to the property's type, unless it is already there.</summary>
        public static void SetValue(object row, string fieldName, object value)
        {
            PropertyDescriptor property = FindProperty(row, fieldName);
            if (property == null || property.IsReadOnly || AreEqual(property.GetValue(row), value))
            {
                return;
            }
            Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            if (value != null && !type.IsInstanceOfType(value))
            {
                value = type.IsEnum ? Enum.ToObject(type, value) : Convert.ChangeType(value, type, CultureInfo.CurrentCulture);
            }
            property.SetValue(row, value);
        }

        /// <summary>Sort order of two cell values; text ignores case.</summary>
        public static int Compare(object a, object b)
        {
            if (a is string || b is string || a == null || b == null || a.GetType() != b.GetType() || !(a is IComparable))
            {
                return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCultureIgnoreCase);
            }
            return ((IComparable)a).CompareTo(b);
        }

        /// <summary>True if the values are equal; integers and enum values compare by number.</summary>
        public static bool AreEqual(object a, object b)
        {
            return Equals(a, b) || (IsInteger(a) && IsInteger(b) && Convert.ToInt64(a) == Convert.ToInt64(b));
        }

        private static bool IsInteger(object value)
        {
            return value is Enum || value is int || value is long || value is short || value is byte;
        }
    }
}
