/*
 * Builds a row filter for the database grid: a field, a comparison and a value. The caller sets
 * Fields (the column captions) and, on OK, puts Filter on a DataView's RowFilter. The value is
 * quoted as text, with its quotes doubled; "包含" matches the value anywhere in the field.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SP_Editor
{
	public partial class frmFilter : Form
	{
		public frmFilter()
		{
			InitializeComponent();
			cmbOperator.SelectedIndex = 0;
		}

		public List<string> Fields
		{
			set
			{
				cmbField.Items.Clear();
				cmbField.Items.AddRange(value.ToArray());
				if (cmbField.Items.Count > 0)
				{
					cmbField.SelectedIndex = 0;
				}
			}
		}

		public string Filter
		{
			get
			{
				string column = "[" + cmbField.Text.Replace("]", "\\]") + "]";
				string value = tbxValue.Text.Replace("'", "''");
				if (cmbOperator.Text == "包含")
				{
					return "Convert(" + column + ", 'System.String') LIKE '*" + value.Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]") + "*'";
				}
				return column + " " + cmbOperator.Text + " '" + value + "'";
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (cmbField.SelectedIndex == -1)
			{
				MessageBox.Show(this, "请选择字段！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			DialogResult = DialogResult.OK;
		}
	}
}
