using System.Collections.Generic;
using Components.Agenda.Management.StructsEnums;

namespace Components.Agenda.Management
{
    /// <summary>
    ///     Ensemble de rendez-vous : la liste que partagent les vues de l'agenda.
    ///     Le remplissage et l'enregistrement sont laissés aux classes dérivées.
    /// </summary>
    public abstract class RootMeetingSet
    {
        #region Fields and Properties
        /// <summary>
        ///     Liste des rendez-vous
        /// </summary>
        protected List<MeetingRow> vMeetingList = new List<MeetingRow>();

        /// <summary>
        ///     Liste des rendez-vous : l'objet même, partagé avec les vues
        /// </summary>
        public List<MeetingRow> MeetingList
        {
            get { return vMeetingList; }
            set { vMeetingList = value; }
        }

        /// <summary>
        ///     Nombre de rendez-vous
        /// </summary>
        public int Count
        {
            get { return vMeetingList.Count; }
        }

        /// <summary>
        ///     Rendez-vous à la position donnée
        /// </summary>
        public MeetingRow this[int _Index]
        {
            get { return vMeetingList[_Index]; }
        }
        #endregion


        #region Methods
        /// <summary>
        ///     Remplit la liste des rendez-vous
        /// </summary>
        public abstract void Fill();

        /// <summary>
        ///     Ajoute un rendez-vous à la liste
        /// </summary>
        public virtual void Add(MeetingRow _Value)
        {
            vMeetingList.Add(_Value);
        }

        /// <summary>
        ///     Retire le rendez-vous de même identifiant
        /// </summary>
        public virtual void Remove(MeetingRow _Value)
        {
            int index = IndexOf(_Value.IDMeeting);
            if (index >= 0)
                vMeetingList.RemoveAt(index);
        }

        /// <summary>
        ///     Remplace le rendez-vous de même identifiant
        /// </summary>
        public virtual void Modify(MeetingRow _Value)
        {
            int index = IndexOf(_Value.IDMeeting);
            if (index >= 0)
                vMeetingList[index] = _Value;
        }

        /// <summary>
        ///     Cherche un rendez-vous par son identifiant
        /// </summary>
        public ResultMeetingRow Seek(int _IDMeeting)
        {
            int index = IndexOf(_IDMeeting);
            if (index < 0)
                return new ResultMeetingRow();

            return new ResultMeetingRow(vMeetingList[index]);
        }

        /// <summary>
        ///     Position du rendez-vous d'identifiant donné, -1 s'il n'y est pas
        /// </summary>
        private int IndexOf(int _IDMeeting)
        {
            return vMeetingList.FindIndex(row => row.IDMeeting == _IDMeeting);
        }
        #endregion
    }
}
