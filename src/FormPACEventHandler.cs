/*
 * Dialog that lets the user pick a controller event and an action to run on it, returning the pair
 * as a PACEventHandler in DialogData after Save. The constructor fills both lists, offering OSDP
 * and Wiegand controllers different events and actions, and preselects the entries of an existing
 * handler when one is given. Picking an action swaps the lower part of the form: RemoveControls
 * takes off the previous action's parameter rows, and the new action's AddControls receives this
 * form. AddLabelComboBox stacks rows downward from LocationY and records them in
 * ParameterControls. Save copies values from those rows back into the chosen action before
 * building the result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Dallatix.AppBlaster
{
    public partial class FormPACEventHandler : Form
    {

        /// <summary>
        /// Result of the dialog, assigned only when Save succeeds, so callers should read it after
        /// a DialogResult of OK. The constructor argument of the same name shadows this field and
        /// is not stored in it.
        /// </summary>
        public PACEventHandler DialogData = null;

        /// <summary>
        /// Action whose parameter rows are on the form now, or null. It is compared by reference
        /// when the selection changes and is the action handed back on Save.
        /// </summary>
        PACAction LastSelectedAction = null;
        /// <summary>
        /// Labels and combo boxes made by AddLabelComboBox, kept so RemoveControls can take exactly
        /// those off the form.
        /// </summary>
        List<Control> ParameterControls = null;

        const int StartLocationY = 108;
        /// <summary>
        /// Vertical position where the next parameter row begins. It starts at StartLocationY, just
        /// below the Action combo box, and RemoveControls resets it there.
        /// </summary>
        int LocationY = 0;

        public FormPACEventHandler(PACEventHandler DialogData, bool IsOSDP)
        {
            InitializeComponent();

            // Populate the event combo box.
            if (IsOSDP)
            {
                // OSPD controllers.
                cbEvent.Items.Add(new PACEvent(PACEventType.CardDataValid));
                cbEvent.Items.Add(new PACEvent(PACEventType.CardInserted));
                cbEvent.Items.Add(new PACEvent(PACEventType.CardRemoved));
                cbEvent.Items.Add(new PACEvent(PACEventType.ConfirmationOk));
                cbEvent.Items.Add(new PACEvent(PACEventType.ConfirmationFailed));
                cbEvent.Items.Add(new PACEvent(PACEventType.ConfirmationTimeout));
                cbEvent.Items.Add(new PACEvent(PACEventType.DevicePoweredAndIdle));
                cbEvent.Items.Add(new PACEvent(PACEventType.TransponderIdReceived));
                cbEvent.Items.Add(new PACEvent(PACEventType.KeyReceived));
                cbEvent.Items.Add(new PACEvent(PACEventType.CardPollError));
                cbEvent.Items.Add(new PACEvent(PACEventType.CardPowerError));
                cbEvent.Items.Add(new PACEvent(PACEventType.CardKxError));
            }
            else
            {
                // Wiegand controllers.
                cbEvent.Items.Add(new PACEvent(PACEventType.CardDataValid));
                cbEvent.Items.Add(new PACEvent(PACEventType.CardInserted));
                cbEvent.Items.Add(new PACEvent(PACEventType.CardRemoved));
                cbEvent.Items.Add(new PACEvent(PACEventType.ConfirmationOk));
                cbEvent.Items.Add(new PACEvent(PACEventType.DevicePoweredAndIdle));
                cbEvent.Items.Add(new PACEvent(PACEventType.TransponderIdReceived));
                cbEvent.Items.Add(new PACEvent(PACEventType.KeyReceived));
                cbEvent.Items.Add(new PACEvent(PACEventType.CardPollError));
                cbEvent.Items.Add(new PACEvent(PACEventType.CardPowerError));
                cbEvent.Items.Add(new PACEvent(PACEventType.CardKxError));
                cbEvent.Items.Add(new PACEvent(PACEventType.AccessGranted));
                cbEvent.Items.Add(new PACEvent(PACEventType.AccessDenied));
                cbEvent.Items.Add(new PACEvent(PACEventType.LogonOk));
                cbEvent.Items.Add(new PACEvent(PACEventType.LogonFailed));
                cbEvent.Items.Add(new PACEvent(PACEventType.LogonTimeout));
                cbEvent.Items.Add(new PACEvent(PACEventType.ConfirmationRequestReceived));
            }

            // Populate the action combo-box.
            if (IsOSDP)
            {
                // OSDP controllers can control the LEDs.
                cbAction.Items.Add(new PACActionBeep(1, 1, 1));
                cbAction.Items.Add(new PACActionLEDBlink(0, 1, 0, 2, 2));
                cbAction.Items.Add(new PACActionLEDOn(0, 1));
                cbAction.Items.Add(new PACActionLEDOff(0));
            }
            else
            {
                // Non-OSDP controllers can also switch the buzzer on and off.
                cbAction.Items.Add(new PACActionBeep(1, 1, 1));
                cbAction.Items.Add(new PACActionBeepOn());
                cbAction.Items.Add(new PACActionBeepOff());
                cbAction.Items.Add(new PACActionLEDBlink(0, 1, 0, 2, 2));
                cbAction.Items.Add(new PACActionLEDOn(0, 1));
                cbAction.Items.Add(new PACActionLEDOff(0));
            }

            // No action selected to start with.
            this.LastSelectedAction = null;

            // Collection of controls for action-specific data.
            this.ParameterControls = new List<Control>();

            // Initial location for first parameter control.
            this.LocationY = StartLocationY;

            // Check if this is editing an existing event handler.
            if (DialogData != null)
            {
                this.Text = "Edit " + this.Text;

                // Entries are matched by display text, so the ToString of the stored event and
                // action must equal that of a list item.
                cbEvent.SelectedIndex = cbEvent.FindStringExact(DialogData.Event.ToString());
                // Setting SelectedIndex fires cbAction_SelectedIndexChanged at once, which builds
                // the action's parameter rows here. That is why LastSelectedAction,
                // ParameterControls and LocationY are set up above.
                cbAction.SelectedIndex = cbAction.FindStringExact(DialogData.Action.ToString());

                // Initialize the controls with data from the event handler.
                PACAction Action = (PACAction)cbAction.SelectedItem;
                // InitFrom runs after the rows exist and loads the stored values into the list
                // item itself, the same object LastSelectedAction now holds and Save passes on.
                Action.InitFrom(DialogData.Action);
            }
            else
            {
                this.Text = "Add " + this.Text;
            }
        }

        /// <summary>
        /// Appends one labelled row below the previous one and grows the form to keep 100 pixels
        /// under it for the buttons. On the first call the label sits at y 108 and the combo at
        /// 124, LocationY becomes 154 and the form 278 by 254. A second call gives 154, 170, 200
        /// and a height of 300.
        /// </summary>
        public ComboBox AddLabelComboBox(String LabelText)
        {
            // Add label.
            Label Label = new Label();
            Label.AutoSize = true;
            Label.Location = new System.Drawing.Point(38, LocationY);
            Label.Size = new System.Drawing.Size(40, 13);
            Label.Text = LabelText;
            this.Controls.Add(Label);
            // Both controls are recorded so that RemoveControls can undo this call.
            ParameterControls.Add(Label);

            LocationY += 16;

            // Add combo-box.
            ComboBox ComboBox = new ComboBox();
            ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ComboBox.FormattingEnabled = true;
            ComboBox.Location = new System.Drawing.Point(41, LocationY);
            ComboBox.Size = new System.Drawing.Size(114, 21);
            this.Controls.Add(ComboBox);
            ParameterControls.Add(ComboBox);

            LocationY += 30;

            // Adjust size for action parameters.
            this.Size = new System.Drawing.Size(278, LocationY + 100);

            return ComboBox;
        }

        /// <summary>
        /// Removes every control recorded since the last reset, shrinks the form back to 278 by 215
        /// and restarts rows at StartLocationY.
        /// </summary>
        public void RemoveControls(Form form)
        {
            // Remove parameter controls for currently active action from this form.
            ParameterControls.ForEach(delegate (Control Item)
            {
                this.Controls.Remove(Item);
            });

            // Clear parameter controls.
            ParameterControls.Clear();

            // Adjust size.
            this.Size = new System.Drawing.Size(278, 215);

            // Restore original location for first parameter control.
            LocationY = StartLocationY;
        }

        private void cbAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            PACAction Action = (PACAction)cbAction.SelectedItem;
            // The event can fire without the item changing. The reference check avoids discarding
            // and recreating the same action's rows.
            if (Action == LastSelectedAction)
                return;

            // Old rows go first so the new action's rows start again at StartLocationY rather than
            // below them.
            if (LastSelectedAction != null)
            {
                // Remove controls for previously selected action.
                RemoveControls(this);
                LastSelectedAction = null;
            }

            if (Action != null)
            {
                // Add controls for the newly selected action.
                Action.AddControls(this);
                LastSelectedAction = Action;
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            // btCancel also carries DialogResult Cancel and is the form's CancelButton, so Escape
            // closes the dialog the same way.
            DialogResult = DialogResult.Cancel;
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            try
            {
                PACEvent Event = (PACEvent)cbEvent.SelectedItem;
                // Missing selections throw ApplicationException, so every validation failure ends
                // in the one message path below.
                if (Event == null)
                    throw new ApplicationException("Please select an event.");

                if (LastSelectedAction == null)
                    throw new ApplicationException("Please select an action.");

                // Return the data.
                LastSelectedAction.TransferDataFromControls();
                // TransferDataFromControls must run before the handler is built, so the action
                // carries the values entered in its parameter rows.
                DialogData = new PACEventHandler(Event, LastSelectedAction);
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Resetting to None keeps the dialog open after the error, so the user can correct
                // the input.
                DialogResult = DialogResult.None;
            }
        }
    }
}
