/*
 * Lets the caller edit a Spacing value through a combo box of presets and a numeric box, working
 * on a copy that replaces the Spacing property only when the dialog closes with OK. Load copies
 * the value into _spTmp, fills the combo according to Option (0 gives five line presets, 1 gives
 * three character presets) and mirrors the value into both controls. Each change handler then
 * updates the other control and _spTmp. The shared _bNeedReflect flag stops those programmatic
 * updates from re-entering the handlers. The caller sets Spacing, and optionally Caption, before
 * showing the dialog and reads Spacing afterwards.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace SP_Editor
{
	public partial class frmSpacing : Form
	{
		private MyGraphics.Spacing _spacing = new MyGraphics.Spacing();
		/// <summary>
		/// Stays false until Load has filled the controls, so their change events write nothing
		/// into _spTmp. Each handler also clears it while it sets the other control.
		/// </summary>
		private bool _bNeedReflect;
		/// <summary>
		/// Working copy that every edit goes into; Spacing is replaced by a copy of it only on OK.
		/// </summary>
		private MyGraphics.Spacing _spTmp;
		public string Caption
		{
			set
			{
				this.Text = value;
				lblCaption.Text = value + ":";
			}
		}
		public MyGraphics.Spacing Spacing
		{
			get
			{
				return _spacing;
			}
			set
			{
				_spacing = value;
			}
		}
		public frmSpacing()
		{
			InitializeComponent();
		}

		private void frmSpacing_Load(object sender, EventArgs e)
		{
			btnOK.NotifyDefault(true);
			// Must be copied before SetCmbSelectdIndex runs, because the character branch there
			// reads _spTmp.Value.
			_spTmp = _spacing.Copy();
			FillComboBox(_spacing.Option);
			SetCmbSelectdIndex();
			_bNeedReflect = true;
		}

		/// <summary>
		/// Any Option other than 0 or 1 leaves the combo box empty.
		/// </summary>
		private void FillComboBox(int nOption)
		{
			if (nOption == 0)
			{
				cmbOptions.Items.Add("单倍行距");
				cmbOptions.Items.Add("1.5倍行距");
				cmbOptions.Items.Add("2倍行距");
				cmbOptions.Items.Add("固定值");
				cmbOptions.Items.Add("多倍行距");
			}
			else if (nOption == 1)
			{
				cmbOptions.Items.Add("标准");
				cmbOptions.Items.Add("加宽");
				cmbOptions.Items.Add("紧缩");
			}
		}

		private void SetCmbSelectdIndex()
		{
			if (!_spacing.Valid)
			{
				cmbOptions.SelectedIndex = -1;
				nudSpacing.Text = "";
				return;
			}
			if (_spacing.Option == 0)
			{
				// A Scale of -1 means a fixed amount held in Value, and 1, 1.5 and 2 are the
				// presets. Any other Scale is a multiple shown in the box, so 2.5 selects index 4
				// and shows 2.5.
				if (_spacing.Scale == -1f)
				{
					cmbOptions.SelectedIndex = 3;
					nudSpacing.Minimum = (decimal)_spacing.MinValue;
					nudSpacing.Value = (decimal)_spacing.Value;
				}
				else if (_spacing.Scale == 1f)
				{
					cmbOptions.SelectedIndex = 0;
					nudSpacing.Minimum = 1m;
					nudSpacing.Value = 1m;
					nudSpacing.Text = "";
				}
				else if (_spacing.Scale == 1.5f)
				{
					cmbOptions.SelectedIndex = 1;
					nudSpacing.Minimum = 1m;
					nudSpacing.Value = 1.5m;
					nudSpacing.Text = "";
				}
				else if (_spacing.Scale == 2f)
				{
					cmbOptions.SelectedIndex = 2;
					nudSpacing.Minimum = 1m;
					nudSpacing.Value = 2m;
					nudSpacing.Text = "";
				}
				else
				{
					cmbOptions.SelectedIndex = 4;
					nudSpacing.Value = (decimal)_spacing.Scale;
					nudSpacing.Minimum = 1m;
				}
			}
			else if (_spacing.Option == 1)
			{
				// The sign of Value picks the preset: 0 is standard, negative is condensed and
				// positive is expanded, so -0.5 selects index 2.
				if (_spacing.Value == 0f)
				{
					cmbOptions.SelectedIndex = 0;
					nudSpacing.Value = 0m;
					nudSpacing.Text = "";
				}
				else if (_spacing.Value < 0f)
				{
					cmbOptions.SelectedIndex = 2;
					nudSpacing.Value = (decimal)_spTmp.Value;
				}
				else if (_spacing.Value > 0f)
				{
					cmbOptions.SelectedIndex = 1;
					nudSpacing.Value = (decimal)_spTmp.Value;
				}
			}
		}

		private void cmbOptions_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!_bNeedReflect)
			{
				return;
			}
			_bNeedReflect = false;
			// Any choice the user makes turns an invalid starting value into a valid one.
			_spTmp.Valid = true;
			if (_spacing.Option == 0)
			{
				switch (cmbOptions.SelectedIndex)
				{
				case 0:
					_spTmp.Scale = 1f;
					nudSpacing.Minimum = 1m;
					nudSpacing.Value = 1m;
					nudSpacing.Text = "";
					break;
				case 1:
					_spTmp.Scale = 1.5f;
					nudSpacing.Minimum = 1m;
					nudSpacing.Value = 1.5m;
					nudSpacing.Text = "";
					break;
				case 2:
					_spTmp.Scale = 2f;
					nudSpacing.Minimum = 1m;
					nudSpacing.Value = 2m;
					nudSpacing.Text = "";
					break;
				case 3:
					_spTmp.Scale = -1f;
					nudSpacing.Minimum = (decimal)_spacing.MinValue;
					// A new fixed amount starts at 20 or at MinValue, whichever is larger:
					// MinValue 12 gives 20, MinValue 30 gives 30.
					_spTmp.Value = Math.Max(20f, _spacing.MinValue);
					nudSpacing.Value = (decimal)_spTmp.Value;
					break;
				case 4:
					nudSpacing.Minimum = 1m;
					_spTmp.Scale = 3f;
					nudSpacing.Value = 3m;
					break;
				}
			}
			else if (_spacing.Option == 1)
			{
				switch (cmbOptions.SelectedIndex)
				{
				// Character presets seed the amount with 0, +1 or -1 so that its sign matches the
				// chosen entry.
				case 0:
					nudSpacing.Value = 0m;
					nudSpacing.Text = "";
					_spTmp.Value = 0f;
					break;
				case 1:
					nudSpacing.Value = 1m;
					_spTmp.Value = 1f;
					break;
				case 2:
					nudSpacing.Value = -1m;
					_spTmp.Value = -1f;
					break;
				}
			}
			_bNeedReflect = true;
		}

		private void nudSpacing_ValueChanged(object sender, EventArgs e)
		{
			if (!_bNeedReflect)
			{
				return;
			}
			_bNeedReflect = false;
			_spTmp.Valid = true;
			if (_spacing.Option == 0)
			{
				// Editing the number while a ratio preset is selected switches to a fixed amount.
				// The box is reset to its minimum, and that minimum is what the next step stores.
				if (cmbOptions.SelectedIndex != 3 && cmbOptions.SelectedIndex != 4)
				{
					cmbOptions.SelectedIndex = 3;
					_spTmp.Scale = -1f;
					nudSpacing.Minimum = (decimal)_spacing.MinValue;
					nudSpacing.Value = nudSpacing.Minimum;
				}
				if (cmbOptions.SelectedIndex == 3)
				{
					_spTmp.Value = (float)nudSpacing.Value;
				}
				else
				{
					_spTmp.Scale = (float)nudSpacing.Value;
				}
			}
			else if (_spacing.Option == 1)
			{
				// For character spacing the number is stored as typed, and the combo entry is then
				// re-derived from its sign.
				_spTmp.Value = (float)nudSpacing.Value;
				if (nudSpacing.Value == 0m)
				{
					cmbOptions.SelectedIndex = 0;
				}
				else if (nudSpacing.Value < 0m)
				{
					cmbOptions.SelectedIndex = 2;
				}
				else if (nudSpacing.Value > 0m)
				{
					cmbOptions.SelectedIndex = 1;
				}
			}
			_bNeedReflect = true;
		}

		private void frmSpacing_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Runs for any close with an OK result, including the Enter key through AcceptButton.
			// The copy it makes equals the one btnOK_Click made.
			if (base.DialogResult == DialogResult.OK)
			{
				_spacing = _spTmp.Copy();
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			_spacing = _spTmp.Copy();
		}

	}
}
