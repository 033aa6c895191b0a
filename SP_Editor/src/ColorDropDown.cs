/*
 * The colour palette that drops down from a split button (frmMain.tsbTextColor): a grid of colour
 * swatches, and, with MoreColors, an entry that opens the colour dialog. Picking a colour sets
 * SelectedColor, shows it on the button and raises SelectedColorChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SP_Editor
{
	public class ColorDropDown : ToolStripDropDown
	{
		/// <summary>
		/// Forty colours laid out in COLUMNS columns, so the grid is five rows of eight, in the
		/// order listed.
		/// </summary>
		private static readonly Color[] _colors = new Color[]
		{
			Color.Black, Color.Brown, Color.DarkOliveGreen, Color.DarkGreen, Color.Teal, Color.Navy, Color.Indigo, Color.DimGray,
			Color.DarkRed, Color.OrangeRed, Color.Olive, Color.Green, Color.DarkCyan, Color.Blue, Color.SlateGray, Color.Gray,
			Color.Red, Color.Orange, Color.YellowGreen, Color.SeaGreen, Color.MediumTurquoise, Color.RoyalBlue, Color.Purple, Color.DarkGray,
			Color.Magenta, Color.Gold, Color.Yellow, Color.Lime, Color.Cyan, Color.DeepSkyBlue, Color.Chocolate, Color.Silver,
			Color.Pink, Color.Wheat, Color.LightYellow, Color.PaleGreen, Color.PaleTurquoise, Color.LightSkyBlue, Color.Plum, Color.White
		};
		private const int COLUMNS = 8;

		private ToolStripSplitButton _button;
		/// <summary>
		/// The button's own image, kept so every ShowColor draws over it and not over the previous
		/// coloured bitmap.
		/// </summary>
		private Image _imgButton;
		private ToolStripButton _tsbMore;
		private Color _clrSelected = Color.Black;
		private ColorMode _colorMode = ColorMode.Text;

		public event EventHandler SelectedColorChanged;

		public ColorDropDown()
		{
			LayoutStyle = ToolStripLayoutStyle.Table;
			((TableLayoutSettings)LayoutSettings).ColumnCount = COLUMNS;
			foreach (Color clr in _colors)
			{
				// A 12x12 swatch: DrawRectangle with size 11 covers pixels 0 to 11, so the gray
				// border sits on the swatch's outer edge.
				Bitmap swatch = new Bitmap(12, 12);
				using (Graphics g = Graphics.FromImage(swatch))
				{
					g.Clear(clr);
					g.DrawRectangle(Pens.Gray, 0, 0, 11, 11);
				}
				ToolStripButton tsb = new ToolStripButton(null, swatch);
				tsb.DisplayStyle = ToolStripItemDisplayStyle.Image;
				tsb.ToolTipText = clr.Name;
				// OnItemClicked reads the colour back from Tag; the More entry has no Color tag.
				tsb.Tag = clr;
				Items.Add(tsb);
			}
			// Hidden until MoreColors is set; spanning all COLUMNS, it takes a full row under the
			// grid.
			_tsbMore = new ToolStripButton("其他颜色...");
			_tsbMore.Visible = false;
			Items.Add(_tsbMore);
			((TableLayoutSettings)LayoutSettings).SetColumnSpan(_tsbMore, COLUMNS);
		}

		/// <summary>
		/// this() builds the grid first; ShowColor then draws the starting black bar on the button.
		/// </summary>
		public ColorDropDown(ToolStripSplitButton button) : this()
		{
			_button = button;
			_imgButton = button.Image;
			button.DropDown = this;
			ShowColor();
		}

		public Color SelectedColor
		{
			get { return _clrSelected; }
			// The event is raised on every set, even when the colour is unchanged.
			set
			{
				_clrSelected = value;
				ShowColor();
				SelectedColorChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public ColorMode ColorMode
		{
			get { return _colorMode; }
			set { _colorMode = value; ShowColor(); }
		}

		public bool MoreColors
		{
			get { return _tsbMore.Visible; }
			set { _tsbMore.Visible = value; }
		}

		protected override void OnItemClicked(ToolStripItemClickedEventArgs e)
		{
			base.OnItemClicked(e);
			// The drop-down is closed before the colour dialog opens, so it is not left showing
			// behind it.
			Close();
			if (e.ClickedItem == _tsbMore)
			{
				using (ColorDialog dlg = new ColorDialog())
				{
					dlg.Color = _clrSelected;
					// On cancel the selection stays as it was and no event is raised.
					if (dlg.ShowDialog() == DialogResult.OK)
					{
						SelectedColor = dlg.Color;
					}
				}
			}
			else if (e.ClickedItem.Tag is Color)
			{
				SelectedColor = (Color)e.ClickedItem.Tag;
			}
		}

		/// <summary> Draws the selected colour on the button: for text, as a bar under the letter. </summary>
		private void ShowColor()
		{
			// A drop-down made without a button has nothing to draw on.
			if (_button == null)
			{
				return;
			}
			Bitmap bmp = new Bitmap(16, 16);
			using (Graphics g = Graphics.FromImage(bmp))
			{
				if (_imgButton != null)
				{
					g.DrawImage(_imgButton, 0, 0, 16, 16);
				}
				using (SolidBrush brush = new SolidBrush(_clrSelected))
				{
					// The bottom four rows (y 12 to 15) of the 16x16 image show the selected
					// colour.
					g.FillRectangle(brush, 0, 12, 16, 4);
				}
			}
			_button.Image = bmp;
		}
	}
}
