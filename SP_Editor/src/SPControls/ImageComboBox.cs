/*
 * A combo box whose items are pictures: the box shows the selected item's small image, and
 * opening it shows the large images (Images, ItemSize each) in rows of ItemsCountInGroup, of
 * which a click selects one (frmPgSetup.cmbHolesLayout, the hole layouts). An item without an
 * image shows its text instead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SPControls
{
	public class ImageComboBox : ComboBox
	{
		private ImageList _images;
		private ImageList _smallImages;
		private int _nItemsCountInGroup = 1;
		private Size _szItem = new Size(32, 32);

		public ImageComboBox()
		{
			DrawMode = DrawMode.OwnerDrawFixed;
			DropDownStyle = ComboBoxStyle.DropDownList;
		}

		public ImageList Images
		{
			get { return _images; }
			set { _images = value; Invalidate(); }
		}

		public ImageList SmallImages
		{
			get { return _smallImages; }
			set { _smallImages = value; Invalidate(); }
		}

		public int ItemsCountInGroup
		{
			get { return _nItemsCountInGroup; }
			set { _nItemsCountInGroup = Math.Max(1, value); }
		}

		public Size ItemSize
		{
			get { return _szItem; }
			set { _szItem = value; }
		}

		private static Image ImageAt(ImageList list, int index)
		{
			return (list != null && index >= 0 && index < list.Images.Count) ? list.Images[index] : null;
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0)
			{
				Image image = ImageAt(_smallImages, e.Index);
				if (image != null)
				{
					e.Graphics.DrawImage(image, e.Bounds.X + 1, e.Bounds.Y + (e.Bounds.Height - image.Height) / 2, image.Width, image.Height);
				}
				else
				{
					TextRenderer.DrawText(e.Graphics, Items[e.Index].ToString(), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.VerticalCenter);
				}
			}
			e.DrawFocusRectangle();
			base.OnDrawItem(e);
		}

		protected override void OnDropDown(EventArgs e)
		{
			base.OnDropDown(e);
			ToolStripDropDown picker = new ToolStripDropDown();
			picker.LayoutStyle = ToolStripLayoutStyle.Table;
			((TableLayoutSettings)picker.LayoutSettings).ColumnCount = _nItemsCountInGroup;
			// With a picture list, only the items it has a picture for are offered.
			int count = _images != null ? Math.Min(Items.Count, _images.Images.Count) : Items.Count;
			for (int i = 0; i < count; i++)
			{
				ToolStripButton button = new ToolStripButton(Items[i].ToString(), ImageAt(_images, i));
				button.AutoSize = false;
				button.Size = _szItem;
				button.ImageScaling = ToolStripItemImageScaling.None;
				button.DisplayStyle = button.Image != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
				button.Checked = (i == SelectedIndex);
				button.Tag = i;
				button.Click += delegate (object sender, EventArgs args) { SelectedIndex = (int)((ToolStripItem)sender).Tag; };
				picker.Items.Add(button);
			}
			picker.Closed += delegate { picker.Dispose(); };
			BeginInvoke(new MethodInvoker(delegate { DroppedDown = false; picker.Show(this, 0, Height); }));
		}
	}
}
