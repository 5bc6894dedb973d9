/*
 * Wraps a standard CheckBox as a tool strip item, so the designer can place it on a ToolStrip or
 * StatusStrip. The control is created in the constructor and exposed through MyCheckBox, whose
 * settings the designer serializes as content.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace AlneNo.SmartBatch.SbAdmin
{
    //--------------------------------------------------------------------------
    [ToolStripItemDesignerAvailability(
    ToolStripItemDesignerAvailability.StatusStrip |
    ToolStripItemDesignerAvailability.ToolStrip)]
    public class ToolStripCheckedBox : ToolStripControlHost
    {

        public ToolStripCheckedBox() : base(new CheckBox())
        {
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CheckBox MyCheckBox
        {
            get
            {
                return Control as CheckBox;
            }
        }
    }

}
