/*
 * The arranged text dialog: the text, the curve it follows and the font, with a preview. The
 * caller may hand in an item through Input, whose place, size and turn are kept; a new item gets a
 * box sized to its text (square for the circle). On OK Output holds the item.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MyGraphics;

namespace SP_Editor
{
	public partial class frmInsertFlowText : Form
	{
		private GFlowText _ftInput = null;
		private GFlowText _ftOutput = null;
		private Font _ftFont = new Font("黑体", 16);

		public GFlowText Input
		{
			set { _ftInput = value; }
		}

		public GFlowText Output
		{
			get { return _ftOutput; }
		}

		public frmInsertFlowText()
		{
			InitializeComponent();
		}

		private void frmInsertFlowText_Load(object sender, EventArgs e)
		{
			cmbStyle.SelectedIndex = 0;
			if (_ftInput != null)
			{
				txtText.Text = _ftInput.Text;
				cmbStyle.SelectedIndex = Math.Min(cmbStyle.Items.Count - 1, Math.Max(0, _ftInput.Style));
				_ftFont = _ftInput.TextFont;
			}
			lblFontName.Text = _ftFont.Name + "，" + _ftFont.SizeInPoints + "磅";
		}

		/// <summary>
		/// The item the dialog's choices make.
		/// </summary>
		private GFlowText MakeItem()
		{
			GFlowText ft = _ftInput == null ? new GFlowText() : (GFlowText)_ftInput.Copy();
			ft.Text = txtText.Text;
			ft.Style = cmbStyle.SelectedIndex;
			ft.TextFont = _ftFont;
			if (_ftInput == null)
			{
				float fWidth = Math.Max(120f, txtText.Text.Length * _ftFont.GetHeight() * (ft.Style == 2 ? 0.5f : 0.9f));
				ft.Size = new SizeF(fWidth, ft.Style == 2 ? fWidth : fWidth / 2);
			}
			return ft;
		}

		private void Options_Changed(object sender, EventArgs e)
		{
			pnlPreview.Invalidate();
		}

		private void btnFont_Click(object sender, EventArgs e)
		{
			fontDialog.Font = _ftFont;
			if (fontDialog.ShowDialog(this) == DialogResult.OK)
			{
				_ftFont = fontDialog.Font;
				lblFontName.Text = _ftFont.Name + "，" + _ftFont.SizeInPoints + "磅";
				pnlPreview.Invalidate();
			}
		}

		private void pnlPreview_Paint(object sender, PaintEventArgs e)
		{
			if (cmbStyle.SelectedIndex < 0)
			{
				return;
			}
			// The item is drawn at the origin without its turn, scaled down to fit the panel.
			GFlowText ft = MakeItem();
			ft.Location = PointF.Empty;
			ft.Angle = 0;
			ft.IsSelected = false;
			float fScale = Math.Min(1f, Math.Min((pnlPreview.Width - 8) / ft.Size.Width, (pnlPreview.Height - 8) / ft.Size.Height));
			e.Graphics.TranslateTransform(4, 4);
			e.Graphics.ScaleTransform(fScale, fScale);
			ft.Draw(pnlPreview.ClientRectangle, e.Graphics);
		}

		private void frmInsertFlowText_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult != DialogResult.OK)
			{
				return;
			}
			if (txtText.Text.Length == 0)
			{
				MessageBox.Show(this, "请输入文本！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				e.Cancel = true;
				return;
			}
			_ftOutput = MakeItem();
		}
	}
}
