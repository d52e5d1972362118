// Stand-in for the MaterialSkin library's MaterialCheckBox (not served by any package registry): only the members Client.GIS uses.
namespace MaterialSkin
{
    /// <summary>Mouse state of a Material control.</summary>
    public enum MouseState
    {
        HOVER
    }
}

namespace MaterialSkin.Controls
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>A check box that keeps the Material settings; it works as a normal CheckBox.</summary>
    public class MaterialCheckBox : CheckBox
    {
        /// <summary>Material depth (kept only).</summary>
        public int Depth { get; set; }

        /// <summary>Last mouse location (kept only).</summary>
        public Point MouseLocation { get; set; }

        /// <summary>Mouse state (kept only).</summary>
        public MaterialSkin.MouseState MouseState { get; set; }

        /// <summary>Ripple effect switch (kept only).</summary>
        public bool Ripple { get; set; }
    }
}
