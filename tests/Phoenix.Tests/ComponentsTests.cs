using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Components.Agenda.GUI;
using Components.Agenda.GUI.EventArgsObj;
using Components.Agenda.Management;
using Components.Agenda.Management.StructsEnums;
using Xunit;

namespace Phoenix.Tests
{
    public class ComponentsTests
    {
        /// <summary>Un ensemble sans base de données : Fill n'a rien à lire.</summary>
        private class ListMeetingSet : RootMeetingSet
        {
            /// <summary>
            /// Fill does nothing, so the set works on its list alone, without a database.
            /// </summary>
            public override void Fill() { }
        }

        /// <summary>Clique au centre de la case d'un jour, telle que la vue la dessine.</summary>
        private class ClickableMonthAgenda : MonthAgenda
        {
            public void ClickOn(DateTime day)
            {
                Rectangle box = DayRectangle(day);
                // The centre of the cell keeps the click off the borders between days.
                OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, box.X + box.Width / 2, box.Y + box.Height / 2, 0));
            }

            public void ClickAt(int x, int y)
            {
                OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            }
        }

        /// <summary>Clique au centre de la ligne d'une heure, telle que la vue la dessine (défilement compris).</summary>
        private class ClickableDayAgenda : DayAgenda
        {
            public void ClickOn(DateTime time)
            {
                Rectangle slot = SlotRectangle(time);
                OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, slot.X + slot.Width / 2, slot.Y + slot.Height / 2, 0));
            }
        }

        private static MeetingRow Meeting(int id, DateTime start, int minutes, string title)
        {
            MeetingRow row = new MeetingRow();
            row.IDMeeting = id;
            row.StartDate = start;
            row.EndDate = start.AddMinutes(minutes);
            row.Title = title;
            return row;
        }

        [Fact]
        public void MeetingSetSharesItsListAndSeeksModifiesRemovesByIDMeeting()
        {
            ListMeetingSet set = new ListMeetingSet();
            List<MeetingRow> shared = new List<MeetingRow>();
            set.MeetingList = shared;
            DateTime day = new DateTime(2007, 9, 20);
            set.Add(Meeting(4, day.AddHours(9), 60, "Dupont"));
            set.Add(Meeting(9, day.AddHours(11), 60, "Martin"));

            // Modify et Remove reçoivent une ligne neuve qui n'a que l'identifiant en commun
            set.Modify(Meeting(9, day.AddHours(14), 30, "Martin Paul"));
            // The row shares only IDMeeting with the stored one, so Remove matches on the
            // identifier alone.
            set.Remove(new MeetingRow { IDMeeting = 4 });

            // Add, Modify and Remove work inside the list they were given; they never replace it.
            Assert.Same(shared, set.MeetingList);
            Assert.Single(shared);
            Assert.Equal(1, set.Count);
            Assert.Equal("Martin Paul", set[0].Title);
            Assert.Equal(day.AddHours(14), shared[0].StartDate);
            Assert.True(set.Seek(9).IsResult);
            Assert.Equal("Martin Paul", set.Seek(9).Result.Title);
            Assert.False(set.Seek(4).IsResult);
        }

        [Fact]
        public void MonthAgendaRaisesClickedOnDayWithTheDateOfTheDayClicked()
        {
            using (ClickableMonthAgenda agenda = new ClickableMonthAgenda())
            {
                // A fixed size gives the grid a known layout for the clicks.
                agenda.Size = new Size(590, 408);
                agenda.DateToDisplay = new DateTime(2007, 9, 20);
                List<DateTime> clicked = new List<DateTime>();
                agenda.ClickedOnDay += (sender, e) => clicked.Add(e.Date);

                // Le 1er septembre 2007 est un samedi : la grille va du lundi 27 août au dimanche 7 octobre
                agenda.ClickOn(new DateTime(2007, 8, 27));
                agenda.ClickOn(new DateTime(2007, 9, 20));
                agenda.ClickOn(new DateTime(2007, 10, 7));
                // A click at the top edge, outside any day cell, must raise nothing: the expected
                // list has only three dates.
                agenda.ClickAt(agenda.Width / 2, 2);

                Assert.Equal(new[] { new DateTime(2007, 8, 27), new DateTime(2007, 9, 20), new DateTime(2007, 10, 7) }, clicked);
            }
        }

        [Fact]
        public void DayAgendaAsksAMeetingForAFreeSlotAndItsModificationForAMeeting()
        {
            DateTime day = new DateTime(2007, 9, 20);
            List<MeetingRow> meetings = new List<MeetingRow>
            {
                Meeting(7, day.AddHours(10), 60, "Dupont"),
                Meeting(8, day.AddDays(1).AddHours(12), 60, "Autre jour")
            };

            using (Form form = new Form())
            {
                ClickableDayAgenda agenda = new ClickableDayAgenda();
                agenda.AutoScroll = true;
                agenda.Dock = DockStyle.Fill;
                agenda.DateToDisplay = day;
                agenda.MeetingList = meetings;
                agenda.FirstHourToDisplay = new DateTime(1, 1, 1, 8, 30, 0);
                form.ClientSize = new Size(400, 300);
                form.Controls.Add(agenda);
                form.Show();
                // Scrolls to 8:30, so SlotRectangle must allow for the negative scroll position or
                // the clicks land on the wrong hour.
                agenda.DisplayFirstHour();
                Assert.True(agenda.AutoScrollPosition.Y < 0);

                MeetingEventArgs asked = null;
                MeetingModificationEventArgs modification = null;
                agenda.MeetingAsked += (sender, e) => asked = e;
                agenda.MeetingModificationAsked += (sender, e) => modification = e;

                // Le rendez-vous de 12h du lendemain n'occupe pas la plage de 12h de ce jour
                agenda.ClickOn(day.AddHours(12));
                Assert.Null(modification);
                Assert.Equal(day.AddHours(12), asked.MeetingInfo.Start);
                // A free slot asks for a half-hour meeting: 12:00 to 12:30.
                Assert.Equal(day.AddHours(12.5), asked.MeetingInfo.End);

                // 10:30 falls inside the 10:00–11:00 meeting. The event carries the meeting's own
                // bounds and identifier, not the slot's.
                agenda.ClickOn(day.AddHours(10.5));
                Assert.Equal(7, modification.IDMeeting);
                Assert.Equal(7, modification.MeetingInfo.Identifiant);
                Assert.Equal(day.AddHours(10), modification.MeetingInfo.Start);
                Assert.Equal(day.AddHours(11), modification.MeetingInfo.End);
            }
        }
    }
}
