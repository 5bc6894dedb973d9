/*
 * Wraps a standard NumericUpDown as a tool strip item, so the designer can place it on a ToolStrip
 * or StatusStrip. The control is created in the constructor and exposed through MyNumericUpDown,
 * whose settings the designer serializes as content.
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
    public class ToolStripNumericUpDown : ToolStripControlHost
    {

        public ToolStripNumericUpDown() : base(new NumericUpDown())
        {
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NumericUpDown MyNumericUpDown
        {
            get
            {
                return Control as NumericUpDown;
            }
        }
    }

}
