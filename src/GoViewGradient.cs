using System.Drawing;
using System.Windows.Forms;
using Northwoods.Go;

namespace AlneNo.SmartBatch.SbAdmin
{
	/// <summary>
	/// The diagram's view: the background fades from the diagram background colour (Options) at
	/// the top to BackColor at the bottom, and the selected icon is outlined in the highlight icon
	/// colour.
	/// </summary>
	public class GoViewGradient : GoView
	{
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			if (ClientRectangle.Width == 0 || ClientRectangle.Height == 0) return;
			using (Image img = DiagramViewControl.GradientRect(ClientRectangle,
				DiagramViewControl.frmColors.btnBackgroundX.BackColor, BackColor))
			{
				e.Graphics.DrawImage(img, 0, 0);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			PrimarySelectionColor = DiagramViewControl.frmColors.btnlHilightIconX.BackColor;
			base.OnPaint(e);
		}
	}
}
