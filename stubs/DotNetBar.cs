// Stand-in for the DevComponents DotNetBar library's TabItem and ExpandableSplitter (not served by any package registry): only the members Client.GIS uses.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Part of the colour scheme a colour is taken from.</summary>
    public enum eColorSchemePart
    {
        None,
        ItemPressedBackground,
        ItemText,
        MenuBackground,
        ItemCheckedBackground
    }

    /// <summary>A tab item that keeps its colours and text.</summary>
    public class TabItem : Component
    {
        /// <summary>Creates the tab item and adds it to the container.</summary>
        public TabItem(IContainer container)
        {
            container?.Add(this);
        }

        /// <summary>Back colour.</summary>
        public Color BackColor { get; set; }

        /// <summary>Second back colour.</summary>
        public Color BackColor2 { get; set; }

        /// <summary>Border colour.</summary>
        public Color BorderColor { get; set; }

        /// <summary>Dark border colour.</summary>
        public Color DarkBorderColor { get; set; }

        /// <summary>Light border colour.</summary>
        public Color LightBorderColor { get; set; }

        /// <summary>Name of the item.</summary>
        public string Name { get; set; }

        /// <summary>Text of the item.</summary>
        public string Text { get; set; }
    }

    /// <summary>A splitter that shows or hides its ExpandableControl; a click toggles it.</summary>
    public class ExpandableSplitter : Splitter
    {
        private bool expanded = true;

        /// <summary>The control shown or hidden.</summary>
        public Control ExpandableControl { get; set; }

        /// <summary>Whether the ExpandableControl is shown.</summary>
        public bool Expanded
        {
            get { return expanded; }
            set
            {
                expanded = value;
                if (ExpandableControl != null)
                {
                    ExpandableControl.Visible = value;
                }
            }
        }

        /// <summary>Toggles Expanded.</summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Expanded = !Expanded;
        }

        /// <summary>Colour kept for the designer.</summary>
        public Color BackColor2 { get; set; }
        /// <summary>Colour kept for the designer.</summary>
        public Color ExpandFillColor { get; set; }
        /// <summary>Colour kept for the designer.</summary>
        public Color ExpandLineColor { get; set; }
        /// <summary>Colour kept for the designer.</summary>
        public Color GripDarkColor { get; set; }
        /// <summary>Colour kept for the designer.</summary>
        public Color GripLightColor { get; set; }
        /// <summary>Colour kept for the designer.</summary>
        public Color HotBackColor { get; set; }
        /// <summary>Colour kept for the designer.</summary>
        public Color HotBackColor2 { get; set; }
        /// <summary>Colour kept for the designer.</summary>
        public Color HotExpandFillColor { get; set; }
        /// <summary>Colour kept for the designer.</summary>
        public Color HotExpandLineColor { get; set; }
        /// <summary>Colour kept for the designer.</summary>
        public Color HotGripDarkColor { get; set; }
        /// <summary>Colour kept for the designer.</summary>
        public Color HotGripLightColor { get; set; }

        /// <summary>Scheme part kept for the designer.</summary>
        public eColorSchemePart BackColor2SchemePart { get; set; }
        /// <summary>Scheme part kept for the designer.</summary>
        public eColorSchemePart BackColorSchemePart { get; set; }
        /// <summary>Scheme part kept for the designer.</summary>
        public eColorSchemePart ExpandFillColorSchemePart { get; set; }
        /// <summary>Scheme part kept for the designer.</summary>
        public eColorSchemePart ExpandLineColorSchemePart { get; set; }
        /// <summary>Scheme part kept for the designer.</summary>
        public eColorSchemePart GripDarkColorSchemePart { get; set; }
        /// <summary>Scheme part kept for the designer.</summary>
        public eColorSchemePart GripLightColorSchemePart { get; set; }
        /// <summary>Scheme part kept for the designer.</summary>
        public eColorSchemePart HotBackColor2SchemePart { get; set; }
        /// <summary>Scheme part kept for the designer.</summary>
        public eColorSchemePart HotBackColorSchemePart { get; set; }
        /// <summary>Scheme part kept for the designer.</summary>
        public eColorSchemePart HotExpandFillColorSchemePart { get; set; }
        /// <summary>Scheme part kept for the designer.</summary>
        public eColorSchemePart HotExpandLineColorSchemePart { get; set; }
        /// <summary>Scheme part kept for the designer.</summary>
        public eColorSchemePart HotGripDarkColorSchemePart { get; set; }
        /// <summary>Scheme part kept for the designer.</summary>
        public eColorSchemePart HotGripLightColorSchemePart { get; set; }
    }
}
