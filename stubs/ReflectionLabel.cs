// Stand-in for the ReflectionLabel of DevComponents DotNetBar, a commercial control library that no
// registry here serves. It is a plain Label, so lblSoft shows its text without the reflection effect,
// and holds only the members that Splash.Designer.cs sets.
namespace DevComponents.DotNetBar
{
    public enum eCornerType { Square }

    public class LabelBackgroundStyle
    {
        public eCornerType CornerType;
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class ReflectionLabel : System.Windows.Forms.Label
    {
        public readonly LabelBackgroundStyle BackgroundStyle = new LabelBackgroundStyle();
    }
}
