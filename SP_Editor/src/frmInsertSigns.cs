/*
 * The signs dialog: a group of shapes, a shape of the group with a preview, and the colour. The
 * shapes come from ShapeGroups/GetShape, a plain placeholder set (arrows and simple signs on a
 * 100 x 100 grid) standing in for the product's sign library, which the first commit lacks; the
 * clip-art and make-picture dialogs draw on the same set. The caller may hand in a sign through
 * Input, whose shape and colour are chosen at the start and whose place, size, turn and mirror are
 * kept; a new sign is placed at PageMargin. On OK Output holds the sign.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using MyGraphics;

namespace SP_Editor
{
	public partial class frmInsertSigns : Form
	{
		/// <summary>
		/// The groups of the placeholder set and the names of their shapes.
		/// </summary>
		internal static readonly string[] ShapeGroups = { "箭头", "标志" };
		private static readonly string[][] _strShapeNames = {
			new string[] { "右箭头", "下箭头", "左箭头", "上箭头" },
			new string[] { "圆形", "三角形", "菱形", "十字", "五角星" } };

		private GSigns _gsInput = null;
		private GSigns _gsOutput = null;
		private Point _ptPageMargin = Point.Empty;
		private Color _cForeColor = Color.Black;

		public GSigns Input
		{
			set { _gsInput = value; }
		}

		public GSigns Output
		{
			get { return _gsOutput; }
		}

		public Point PageMargin
		{
			set { _ptPageMargin = value; }
		}

		public frmInsertSigns()
		{
			InitializeComponent();
		}

		internal static string[] GetShapeNames(string strGroup)
		{
			int nGroup = Array.IndexOf(ShapeGroups, strGroup);
			return nGroup < 0 ? new string[0] : _strShapeNames[nGroup];
		}

		/// <summary>
		/// A shape of the placeholder set, or null for a name it lacks.
		/// </summary>
		internal static GraphicsPath GetShape(string strGroup, string strName)
		{
			GraphicsPath gp = new GraphicsPath();
			int nArrow = Array.IndexOf(_strShapeNames[0], strName);
			if (strGroup == ShapeGroups[0] && nArrow >= 0)
			{
				gp.AddPolygon(new PointF[] { new PointF(0, 30), new PointF(60, 30), new PointF(60, 0), new PointF(100, 50), new PointF(60, 100), new PointF(60, 70), new PointF(0, 70) });
				Matrix m = new Matrix();
				m.RotateAt(90 * nArrow, new PointF(50, 50));
				gp.Transform(m);
				return gp;
			}
			if (strGroup != ShapeGroups[1])
			{
				return null;
			}
			switch (Array.IndexOf(_strShapeNames[1], strName))
			{
			case 0:
				gp.AddEllipse(0, 0, 100, 100);
				break;
			case 1:
				gp.AddPolygon(new PointF[] { new PointF(50, 0), new PointF(100, 100), new PointF(0, 100) });
				break;
			case 2:
				gp.AddPolygon(new PointF[] { new PointF(50, 0), new PointF(100, 50), new PointF(50, 100), new PointF(0, 50) });
				break;
			case 3:
				gp.AddPolygon(new PointF[] { new PointF(35, 0), new PointF(65, 0), new PointF(65, 35), new PointF(100, 35), new PointF(100, 65), new PointF(65, 65), new PointF(65, 100), new PointF(35, 100), new PointF(35, 65), new PointF(0, 65), new PointF(0, 35), new PointF(35, 35) });
				break;
			case 4:
				PointF[] pts = new PointF[10];
				for (int i = 0; i < 10; i++)
				{
					double a = Math.PI * i / 5 - Math.PI / 2;
					float r = i % 2 == 0 ? 50 : 20;
					pts[i] = new PointF(50 + r * (float)Math.Cos(a), 50 + r * (float)Math.Sin(a));
				}
				gp.AddPolygon(pts);
				break;
			default:
				return null;
			}
			return gp;
		}

		/// <summary>
		/// A new item of this dialog's kind.
		/// </summary>
		protected virtual GSigns MakeItem(string strGroup, string strName, GraphicsPath gp)
		{
			return new GSigns(strGroup, strName, gp);
		}

		private void frmInsertSigns_Load(object sender, EventArgs e)
		{
			cmbGroup.Items.AddRange(ShapeGroups);
			cmbGroup.SelectedIndex = 0;
			if (_gsInput != null)
			{
				_cForeColor = _gsInput.ForeColor;
				cmbGroup.SelectedIndex = Math.Max(0, Array.IndexOf(ShapeGroups, _gsInput.GroupName));
				lstItems.SelectedIndex = Math.Max(0, lstItems.Items.IndexOf(_gsInput.ItemName));
			}
			pnlColor.BackColor = _cForeColor;
		}

		private void cmbGroup_SelectedIndexChanged(object sender, EventArgs e)
		{
			lstItems.Items.Clear();
			lstItems.Items.AddRange(GetShapeNames((string)cmbGroup.SelectedItem));
			lstItems.SelectedIndex = 0;
		}

		private void lstItems_SelectedIndexChanged(object sender, EventArgs e)
		{
			pnlPreview.Invalidate();
		}

		private void btnColor_Click(object sender, EventArgs e)
		{
			colorDialog.Color = _cForeColor;
			if (colorDialog.ShowDialog(this) == DialogResult.OK)
			{
				_cForeColor = colorDialog.Color;
				pnlColor.BackColor = _cForeColor;
				pnlPreview.Invalidate();
			}
		}

		private void pnlPreview_Paint(object sender, PaintEventArgs e)
		{
			GraphicsPath gp = lstItems.SelectedItem == null ? null : GetShape((string)cmbGroup.SelectedItem, (string)lstItems.SelectedItem);
			if (gp != null)
			{
				GSigns gs = MakeItem((string)cmbGroup.SelectedItem, (string)lstItems.SelectedItem, gp);
				gs.SetForeColor(_cForeColor);
				gs.SetRect(new RectangleF(10, 10, pnlPreview.ClientSize.Width - 20, pnlPreview.ClientSize.Height - 20));
				gs.IsSelected = false;
				gs.Draw(pnlPreview.ClientRectangle, e.Graphics);
			}
		}

		private void frmInsertSigns_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult != DialogResult.OK || lstItems.SelectedItem == null)
			{
				return;
			}
			string strGroup = (string)cmbGroup.SelectedItem;
			string strName = (string)lstItems.SelectedItem;
			_gsOutput = MakeItem(strGroup, strName, GetShape(strGroup, strName));
			_gsOutput.SetForeColor(_cForeColor);
			if (_gsInput == null)
			{
				_gsOutput.Location = _ptPageMargin;
				_gsOutput.Size = new SizeF(80, 80);
			}
			else
			{
				_gsOutput.Location = _gsInput.Location;
				_gsOutput.Size = _gsInput.Size;
				_gsOutput.Angle = _gsInput.Angle;
				_gsOutput.FlipType = _gsInput.FlipType;
			}
		}
	}
}
