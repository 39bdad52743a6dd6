// Stand-in for the MaterialSkin library (MaterialFlatButton, MouseState), which no registry here
// serves: only the members that InteractU's designer files set, on a plain Button.
using System.Windows.Forms;

namespace MaterialSkin
{
    public enum MouseState
    {
        HOVER
    }
}

namespace MaterialSkin.Controls
{
    public class MaterialFlatButton : Button
    {
        public int Depth { get; set; }

        public MouseState MouseState { get; set; }

        public bool Primary { get; set; }
    }
}
