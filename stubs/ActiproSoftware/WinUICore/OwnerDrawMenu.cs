// Stand-in for the vendor's owner-drawn menus (ActiproSoftware.WinUICore.OwnerDrawMainMenu, OwnerDrawMenuItem): a main
// menu with an image list, and menu items that measure and draw themselves with their image, text, check and shortcut.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ActiproSoftware.WinUICore {
	public class OwnerDrawMainMenu : MainMenu {
		public ImageList ImageList { get; set; }
	}

	public class OwnerDrawMenuItem : MenuItem {
		const int ImageWidth = 22;
		public int ImageIndex { get; set; } = -1;

		bool IsTopLevel => Parent is MainMenu;
		bool IsSeparator => Text == "-";
		string ShortcutText => (Shortcut == Shortcut.None) || !ShowShortcut ? "" : TypeDescriptor.GetConverter(typeof(Keys)).ConvertToString((Keys)Shortcut);

		ImageList Images {
			get {
				Menu menu = Parent;
				while (menu is MenuItem item) menu = item.Parent;
				return (menu as OwnerDrawMainMenu)?.ImageList;
			}
		}

		protected override void OnMeasureItem(MeasureItemEventArgs e) {
			base.OnMeasureItem(e);
			if (IsSeparator) {
				e.ItemHeight = 5;
				e.ItemWidth = 10;
				return;
			}
			Size text = TextRenderer.MeasureText(Text.Replace("&", ""), SystemInformation.MenuFont);
			e.ItemHeight = Math.Max(text.Height + 4, IsTopLevel ? 0 : 20);
			e.ItemWidth = IsTopLevel ? text.Width : ImageWidth + text.Width + 16 + TextRenderer.MeasureText(ShortcutText, SystemInformation.MenuFont).Width;
		}

		protected override void OnDrawItem(DrawItemEventArgs e) {
			base.OnDrawItem(e);
			Rectangle bounds = e.Bounds;
			bool selected = (e.State & DrawItemState.Selected) != 0;
			e.Graphics.FillRectangle(selected && Enabled ? SystemBrushes.Highlight : SystemBrushes.Menu, bounds);
			if (IsSeparator) {
				e.Graphics.DrawLine(SystemPens.ControlDark, bounds.Left + ImageWidth, bounds.Top + 2, bounds.Right, bounds.Top + 2);
				return;
			}
			Color color = !Enabled ? SystemColors.GrayText : selected ? SystemColors.HighlightText : SystemColors.MenuText;
			TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | ((e.State & DrawItemState.NoAccelerator) != 0 ? TextFormatFlags.HidePrefix : 0);
			if (IsTopLevel) {
				TextRenderer.DrawText(e.Graphics, Text, SystemInformation.MenuFont, bounds, color, flags | TextFormatFlags.HorizontalCenter);
				return;
			}
			ImageList images = Images;
			if (Checked)
				ControlPaint.DrawMenuGlyph(e.Graphics, new Rectangle(bounds.Left + 3, bounds.Top + (bounds.Height - 16) / 2, 16, 16), RadioCheck ? MenuGlyph.Bullet : MenuGlyph.Checkmark);
			else if ((images != null) && (ImageIndex >= 0) && (ImageIndex < images.Images.Count))
				images.Draw(e.Graphics, bounds.Left + 3, bounds.Top + (bounds.Height - images.ImageSize.Height) / 2, ImageIndex);
			Rectangle textBounds = new Rectangle(bounds.Left + ImageWidth, bounds.Top, bounds.Width - ImageWidth - 8, bounds.Height);
			TextRenderer.DrawText(e.Graphics, Text, SystemInformation.MenuFont, textBounds, color, flags);
			TextRenderer.DrawText(e.Graphics, ShortcutText, SystemInformation.MenuFont, textBounds, color, flags | TextFormatFlags.Right);
		}
	}
}
