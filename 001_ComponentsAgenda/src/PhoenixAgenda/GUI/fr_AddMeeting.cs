/*
 * Dialog that adds, updates or deletes one meeting for a patient. The caller sets MeetingInfo for
 * the time slot. Setting IdPatient, or typing in either name box, starts a patient search on a new
 * thread through ThreadHandle, which is handed this form. A row chosen in the patient grid
 * supplies the patient id (and, when adding, the fee). The add button then calls Add or Modify on
 * MeetingSet and closes with OK; the remove button calls Remove after a confirmation. Start and
 * end hours are edited through fr_HourSelector and written back into MeetingInfo, which also
 * drives the time label.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Components.Agenda.GUI;
using Components.Agenda.Frame;
using Components.Agenda.Management;
using System.Threading;
using Utils.Log;
using PhoenixDLL.Class;
using MeetingRow = Components.Agenda.Management.StructsEnums.MeetingRow;

#endregion

namespace PhoenixAgenda.GUI
{
    public partial class fr_AddMeeting : Form
    {
        /// <summary>
        /// Last search thread started, either by IdPatient or by Event_TextChanged; each new search
        /// overwrites it.
        /// </summary>
        private Thread th_Filler;
        /// <summary>
        /// Slot being edited. Its Start and End feed the label, the hour checks and the saved row,
        /// and its Identifiant names the meeting on update and delete.
        /// </summary>
        protected MeetingInfo vMeetingInfo;
        /// <summary>
        /// Gate for Event_TextChanged: a text change starts a search only while this is true, and
        /// it starts out true.
        /// </summary>
        private bool IsTextChanged = true;
        private bool vIsUpdate;
        /// <summary>
        /// Row filled and added in add mode, read back afterwards by the caller through
        /// AddedMeetingRow.
        /// </summary>
        private MeetingRow vMeetingRow;
        private MeetingSet vMeetingSet = new MeetingSet();
        /// <summary>
        /// Patient id last given to IdPatient; Click_RemoveMeeting puts it in the row to delete.
        /// </summary>
        private int vIDPatient;

        public fr_AddMeeting()
        {
            InitializeComponent();

            // Any close that does not go through a successful add, update or remove reports Cancel
            // to the caller.
            this.DialogResult = DialogResult.Cancel;

            // A thread's name can be set only once, and a second assignment throws
            // InvalidOperationException, so the thread is named only while it has no name.
            if (Thread.CurrentThread.Name == null)
            {
                Thread.CurrentThread.Name = "Gui Thread";
            }
            // The label stays empty until MeetingInfo is set.
            lbl_HourSart.Text = "";
        }

        public MeetingInfo MeetingInfo
        {
            get { return vMeetingInfo; }
            set
            {
                vMeetingInfo = value;
                string SHeure, SMinute;

                //construction du label
                SHeure = vMeetingInfo.Start.Hour.ToString();
                // Hours and minutes are padded to two digits: Start 9:05 and End 14:30 give "de
                // 09h05 à 14h30".
                if (vMeetingInfo.Start.Hour < 10)
                    SHeure = "0" + SHeure;
                SMinute = vMeetingInfo.Start.Minute.ToString();
                if (vMeetingInfo.Start.Minute < 10)
                    SMinute = "0" + SMinute;

                lbl_HourSart.Text = "de " + SHeure + "h" + SMinute;
                SHeure = vMeetingInfo.End.Hour.ToString();
                if (vMeetingInfo.End.Hour < 10)
                    SHeure = "0" + SHeure;
                SMinute = vMeetingInfo.End.Minute.ToString();
                if (vMeetingInfo.End.Minute < 10)
                    SMinute = "0" + SMinute;

                lbl_HourSart.Text = lbl_HourSart.Text + " à " + SHeure + "h" + SMinute;
            }
        }

        public MeetingRow AddedMeetingRow
        {
            get { return vMeetingRow; }
        }

        public MeetingSet MeetingSet
        {
            get { return vMeetingSet; }
            set { vMeetingSet = value; }
        }

        public int IdPatient
        {
            set
            {
                vIDPatient = value;
                // The marquee style shows that a search is running.
                tsPB_ProgressBar.Style = ProgressBarStyle.Marquee;

                // Le résultat revient par la fenêtre (Invoke) : il lui faut son handle, même avant ShowDialog
                if (!IsHandleCreated)
                    CreateHandle();

                // The search thread gets the patient id and this form.
                ThreadHandle h = new ThreadHandle(value, this);
                th_Filler = new Thread(h.ProcessOnID);
                th_Filler.Name = "Data Base Thread";
                th_Filler.Start();
            }
        }

        public string Title
        {
            set { tb_Titre.Text = value; }
        }

        public string Message
        {
            set { tb_Message.Text = value; }
        }

        public bool IsUpdate
        {
            get { return vIsUpdate; }
            set
            {
                vIsUpdate = value;
                // Update mode locks the patient search, so the meeting keeps its patient, and it
                // enables removal.
                if (IsUpdate)
                {
                    tb_Nom.ReadOnly = true;
                    tb_Prenom.ReadOnly = true;
                    dgv_Patient.ReadOnly = true;
                    btn_Add.Text = "Mettre à jour";
                    btn_Remove.Enabled = true;
                    btn_Remove.Text = "Supprimer";
                }
                else
                {
                    tb_Nom.ReadOnly = false;
                    tb_Prenom.ReadOnly = false;
                    dgv_Patient.ReadOnly = false;
                    btn_Add.Text = "Ajouter";
                    btn_Remove.Enabled = false;
                }
            }
        }

        private void Click_AddMeeting(object sender, EventArgs e)
        {
            if (!IsUpdate)
            {
                bool hasData = true;

                string MessageData = "";

                // Add mode needs the search to have narrowed the grid to exactly one row; zero
                // rows or several rows are both refused.
                if (dgv_Patient.Rows.Count != 1)
                {
                    MessageData += "Veuillez choisir un patient pour le rendez-vous.\n";
                    hasData = false;
                }
                if (tb_Titre.Text == "")
                {
                    MessageData += "Veuillez donner un titre au rendez-vous.\n";
                    hasData = false;
                }

                if (hasData)
                {
                    // ID_Patient and Honoraire are read from the selected row as int, so both
                    // columns must exist in the grid and hold integers, or the cast throws.
                    vMeetingSet.Path = Options.GetInstance().Path;
                    vMeetingRow.EndDate = vMeetingInfo.End;
                    vMeetingRow.StartDate = vMeetingInfo.Start;
                    vMeetingRow.IDPatient = (int) dgv_Patient.SelectedRows[0].Cells["ID_Patient"].Value;
                    vMeetingRow.Message = tb_Message.Text;
                    vMeetingRow.Title = tb_Titre.Text;
                    vMeetingRow.Honoraire = (int) dgv_Patient.SelectedRows[0].Cells["Honoraire"].Value;

                    // After Add, the OK result tells the caller it can read AddedMeetingRow.
                    vMeetingSet.Add(vMeetingRow);
                    DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                    MessageBox.Show(MessageData, "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                bool hasData = true;

                string MessageData = "";

                // An update needs only a title; the patient may stay as loaded.
                if (tb_Titre.Text == "")
                {
                    MessageData += "Veuillez donner un titre au rendez-vous.\n";
                    hasData = false;
                }

                if (hasData)
                {
                    // A fresh row carries only the patient, dates, message, title and meeting id
                    // to Modify.
                    MeetingRow row = new MeetingRow();
                    if (dgv_Patient.SelectedRows.Count > 0)
                    {
                        row.IDPatient = (int) dgv_Patient.SelectedRows[0].Cells["ID_Patient"].Value;

                        vMeetingSet.Path = Options.GetInstance().Path;
                        row.EndDate = vMeetingInfo.End;
                        row.StartDate = vMeetingInfo.Start;
                        row.Message = tb_Message.Text;
                        row.Title = tb_Titre.Text;
                        row.IDMeeting = this.vMeetingInfo.Identifiant;

                        vMeetingSet.Modify(row);
                        DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else
                    {
                        // With no selected row, nothing is saved and no message is shown; the name
                        // boxes are unlocked so a patient can be searched for.
                        tb_Nom.ReadOnly = false;
                        tb_Prenom.ReadOnly = false;
                    }
                }
                else
                    MessageBox.Show(MessageData, "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void Click_RemoveMeeting(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("Voulez-vous supprimer ce rendez-vous?", "Attention", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dr == DialogResult.Yes)
            {
                // The meeting to delete is identified by Identifiant and vIDPatient; the row's
                // other fields stay at their defaults.
                MeetingRow mr = new MeetingRow();
                mr.IDMeeting = this.vMeetingInfo.Identifiant;
                mr.IDPatient = this.vIDPatient;
                try
                {
                    vMeetingSet.Remove(mr);
                }
                catch(Exception ex)
                {
                    // A failed Remove is logged and the dialog closes with Cancel instead of
                    // staying open.
                    Log.Instance.Write(ex.Message, "fr_AddMeeting.Click_RemoveMeeting()", LogType.EXCEPTION);

                    MessageBox.Show("Impossible de supprimer ce rendez-vous!", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();

                    return;
                }
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

         //sélection de l'heure de début du rendez-vous
        private void Click_StartHour(object sender, EventArgs e)
        {
            fr_HourSelector frame = new fr_HourSelector();

            //récupérer la date de début du RDV si l'on modifie un RDV
            frame.SelectedHour = vMeetingInfo.Start;
            DialogResult dr = frame.ShowDialog();
            // Only hour and minute are compared, on a fixed date, so the day parts are ignored and
            // equal times pass. The check runs before the dialog result is tested, so a cancelled
            // pick can still raise the warning. Picking 10:00 against an end of 09:30 warns and
            // leaves Start unchanged.
            DateTime begin = new DateTime(1, 1, 1, frame.SelectedHour.Hour, frame.SelectedHour.Minute, 0);
            DateTime end = new DateTime(1, 1, 1, vMeetingInfo.End.Hour, vMeetingInfo.End.Minute, 0);
            if (begin > end)
            {
                MessageBox.Show("Veuillez selectionner une heure de début antérieure à l'heure de fin", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (dr == DialogResult.OK)
            {
                vMeetingInfo.Start = frame.SelectedHour;
                lbl_HourSart.Text = "De " + frame.HourToText(vMeetingInfo.Start) +
                    " à " + frame.HourToText(vMeetingInfo.End);
            }
        }


        private void Click_EndHour(object sender, EventArgs e)
        {
            fr_HourSelector frame = new fr_HourSelector();

            //récupérer la date de fin du RDV si l'on modifie un RDV
            frame.SelectedHour = vMeetingInfo.End;
            DialogResult dr = frame.ShowDialog();
            // Mirror of Click_StartHour: picking 09:00 against a start of 09:30 warns and keeps
            // End as it was.
            DateTime end = new DateTime(1, 1, 1, frame.SelectedHour.Hour, frame.SelectedHour.Minute, 0);
            DateTime begin = new DateTime(1, 1, 1, vMeetingInfo.Start.Hour, vMeetingInfo.Start.Minute, 0);
            if (begin > end)
            {
                MessageBox.Show("Veuillez selectionner une heure de début antérieure à l'heure de fin", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (dr == DialogResult.OK)
            {
                vMeetingInfo.End = frame.SelectedHour;
                lbl_HourSart.Text = "De " + frame.HourToText(vMeetingInfo.Start) +
                    " à " + frame.HourToText(vMeetingInfo.End);
            }
        }

        private void Event_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke in either name box starts its own search thread with the current
            // text of both boxes.
            if (IsTextChanged)
            {
                tsPB_ProgressBar.Style = ProgressBarStyle.Marquee;
                ThreadHandle h = new ThreadHandle(tb_Nom.Text, tb_Prenom.Text, this);
                th_Filler = new Thread(h.ProcessOnName);
                th_Filler.Name = "DataBase Thread";
                th_Filler.Start();
            }
        }

        private void Dgv_DoubleClick(object sender, EventArgs e)
        {
            // If no row is selected, SelectedRows[0] throws ArgumentOutOfRangeException, which is
            // silently ignored; any other error is shown in a message box.
            try
            {
                // Setting both boxes raises Event_TextChanged twice, so picking a row starts two
                // more searches.
                tb_Nom.Text = (string)dgv_Patient.SelectedRows[0].Cells["Nom"].Value;
                tb_Prenom.Text = (string)dgv_Patient.SelectedRows[0].Cells["Prenom"].Value;

                // The title falls back by length. "Jean Dupont" is kept whole. A full name of 50
                // characters or more becomes the first-name initial plus the surname. A surname of
                // 47 characters or more gives both initials in upper case. The 25-character
                // MaxLength of tb_Titre limits only typing, not these assignments.
                string s = tb_Prenom.Text + " " + tb_Nom.Text;
                if(s.Length < 50)
                    tb_Titre.Text = s;
                else if (tb_Nom.Text.Length+3 < 50)
                {
                    tb_Titre.Text = tb_Prenom.Text[0] + ". " + tb_Nom.Text;
                }
                else
                {
                    tb_Titre.Text = tb_Prenom.Text[0].ToString().ToUpper() + ". " + tb_Nom.Text[0].ToString().ToUpper() + ".";
                }
            }
            catch(ArgumentOutOfRangeException)
            {
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
