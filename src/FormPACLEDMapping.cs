/*
 * Dialog that edits one LED mapping: a color plus a set of physical LEDs D1 to D5, held as a bit
 * mask in which D1 is bit 0 and D5 is bit 4. The constructor fills the color list. For an existing
 * mapping it selects the color by display text and ticks one box per set mask bit. Save rejects a
 * missing color or an empty LED set, builds the mask and returns a new PACLEDMapping in
 * DialogData.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    public partial class FormPACLEDMapping : Form
    {
        /// <summary>
        /// Assigned only on a successful Save. The constructor argument of the same name is read
        /// but not stored here.
        /// </summary>
        public PACLEDMapping DialogData;

        public FormPACLEDMapping(PACLEDMapping DialogData)
        {
            InitializeComponent();

            cbColor.Items.Add(new PACColor(PACColor.RGB));
            cbColor.Items.Add(new PACColor(PACColorCode.Red));
            cbColor.Items.Add(new PACColor(PACColorCode.Green));
            cbColor.Items.Add(new PACColor(PACColorCode.Orange));
            cbColor.Items.Add(new PACColor(PACColorCode.Blue));
            cbColor.Items.Add(new PACColor(PACColorCode.Magenta));
            cbColor.Items.Add(new PACColor(PACColorCode.Cyan));
            cbColor.Items.Add(new PACColor(PACColorCode.White));
            
            if (DialogData != null)
            {
                // Editing an existing LED mapping.
                this.Text = "Edit " + this.Text;
                
                cbColor.SelectedIndex = cbColor.FindStringExact(DialogData.Color.ToString());
                // Only bits 0 to 4 have boxes, so a mask bit above bit 4 is not shown and is left
                // out when Save rebuilds the mask.
                ckD1.Checked = (DialogData.PhysicalLEDMask.Mask & (1 << 0)) != 0;
                ckD2.Checked = (DialogData.PhysicalLEDMask.Mask & (1 << 1)) != 0;
                ckD3.Checked = (DialogData.PhysicalLEDMask.Mask & (1 << 2)) != 0;
                ckD4.Checked = (DialogData.PhysicalLEDMask.Mask & (1 << 3)) != 0;
                ckD5.Checked = (DialogData.PhysicalLEDMask.Mask & (1 << 4)) != 0;
            }
            else
            {
                this.Text = "Add " + this.Text;
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            try
            {
                object SelectedColor = cbColor.SelectedItem;
                if (SelectedColor == null)
                    throw new ApplicationException("Please specify a color");

                PACColor SelectedPACColor = (PACColor)SelectedColor;

                if ((ckD1.Checked == false) &&
                    (ckD2.Checked == false) &&
                    (ckD3.Checked == false) &&
                    (ckD4.Checked == false) &&
                    (ckD5.Checked == false))
                {
                    throw new ApplicationException("Please select at least one physical LED");
                }

                // The mask starts empty and gains one bit per ticked box. Ticking D1 and D3 gives
                // 1 | 4 = 5.
                UInt32 PhysicalLEDMask = 0;
                
                if (ckD1.Checked)
                    PhysicalLEDMask |= (UInt32)(1 << 0);

                if (ckD2.Checked)
                    PhysicalLEDMask |= (UInt32)(1 << 1);

                if (ckD3.Checked)
                    PhysicalLEDMask |= (UInt32)(1 << 2);

                if (ckD4.Checked)
                    PhysicalLEDMask |= (UInt32)(1 << 3);

                if (ckD5.Checked)
                    PhysicalLEDMask |= (UInt32)(1 << 4);
                
                // Return the data.
                DialogData = new PACLEDMapping(SelectedPACColor, new PACPhysicalLEDMask(PhysicalLEDMask));

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // None keeps the dialog open after the error message so the input can be
                // corrected.
                DialogResult = DialogResult.None;
            }
        }
    }
}
