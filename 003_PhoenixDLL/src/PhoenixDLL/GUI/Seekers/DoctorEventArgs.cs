/*
 * Event data that carries one DoctorManager, set at construction and replaceable through the
 * property.
 */
using System;
using PhoenixDLL.Class.Managers;

namespace PhoenixDLL.GUI.Seekers
{
    public class DoctorEventArgs : EventArgs
    {
        #region Variables
        private DoctorManager vDoctorManager;
        #endregion

        public DoctorEventArgs(DoctorManager _DoctorManager)
        {
            this.vDoctorManager = _DoctorManager;
        }

        #region Propriétés
        public DoctorManager DoctorManager
        {
            get
            {
                return vDoctorManager;
            }
            set
            {
                this.vDoctorManager = value;
            }
        }
        #endregion
    }
}
