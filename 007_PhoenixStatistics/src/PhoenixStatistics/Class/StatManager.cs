/*
 * Computes patient and appointment statistics from an OleDb database and caches each result in a
 * field that a matching read-only property exposes. Counts per month come from SQL text run over
 * one opened connection. Averages, maxima, counts and age lists come from named stored procedures.
 * The age histograms call CalculateMaxAges first, because AgeList, which sizes the result, depends
 * on vMaxAge. Until the matching Calculate method runs, each property returns its initial value:
 * zero, or a zero-filled array.
 */
#region USING
using System;
using System.Collections.Generic;
using Utils.DataBase;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using PhoenixDLL.Class;
#endregion
namespace PhoenixStatistics.Class
{
    #region STRUCT
    /// <summary>
    /// Neutral selects the procedure that counts all patients, regardless of sex.
    /// </summary>
    public enum SSex {Male, Female, Neutral };
    #endregion
    /// <summary>
    /// Manager statistics of PhoenixMMV
    /// </summary>
    public class StatManager
    {
        #region ATTRIBUTES
        #region Double
        private double vAverageAge;
        private double vAverageWomenAge;
        private double vAverageMenAge;
        private double vMaxAgeMan, vMaxAgeWoman, vMaxAge;
        #endregion
        #region int
        private int vCountMen, vCountWomen, vCountAll;
        #endregion
        #region OleDB
        /// <summary>
        /// Built once per instance from the configured path, and shared by every query below.
        /// </summary>
        OleDbSql SqlManager = new OleDbSql(Options.Instance.Path);
        #endregion

        #region List
        /// <summary>
        /// Index 0 is month 1, up to index 11 for month 12.
        /// </summary>
        double[] vMeetingOnMonth = new double[12];
        /// <summary>
        /// These three arrays start with ten zeros and are replaced by arrays of another length
        /// once their Calculate method runs.
        /// </summary>
        double[] vAges = new double[10];
        double[] vWomenAges = new double[10];
        double[] vMenAges = new double[10];
        #endregion
        #endregion
        /// <summary>
        /// Calculs statistics on meeting
        /// </summary>
        /// <returns> array by month </returns>
        public double[] CalculateMeetingOnMonth()
        {
            try
            {
                // The month number is appended to this text. Each query counts the rows whose
                // Debut, formatted with "mm", equals that number.
                string req = "SELECT COUNT(*) FROM RendezVous WHERE FORMAT(Debut, \"mm\") = ";
                SqlManager.Open();
                for (int i = 1; i <= 12; i++)
                {
                    // The month is stored one slot lower; for example, i = 3 fills
                    // vMeetingOnMonth[2]. The (int) unboxing throws unless the scalar comes back
                    // as a boxed int.
                    vMeetingOnMonth[i - 1] = (int)SqlManager.ExecuteScalar(req + i.ToString());
                }
                SqlManager.Close();
                return vMeetingOnMonth;
            }
            catch (Exception)
            {
                // Closes the connection on any failure, then rethrows the original exception to
                // the caller.
                SqlManager.Close();
                throw;
            }
        }
        /// <summary>
        /// Calculs the count of meetings of a month
        /// </summary>
        /// <param name="_Month">Month (1 to 12)</param>
        /// <returns>count of meetings</returns>
        public int CalculateMeetingOf(int _Month)
        {
            // Months outside 1 to 12 yield 0 without querying the database.
            if (_Month < 1 || _Month > 12) return 0;
            string req = "SELECT COUNT(*) FROM RendezVous WHERE FORMAT(Debut, \"mm\") = " + _Month.ToString();
            return (int)SqlManager.ExecuteScalar(req);
        }
        /// <summary>
        /// Calculs of the average age
        /// </summary>
        /// <returns></returns>
        public double CalculateAverageAge()
        {
            #region OLEDB
            SqlManager.PrepareProcedure("STAT_AgeMoyen");
            object result = SqlManager.ExecuteScalarProcedure();
            #endregion
            // On a null result, 0 is returned but vAverageAge keeps its previous value.
            if (result.Equals(DBNull.Value)) return 0; 
            vAverageAge = (double)result;
            return vAverageAge;
        }
        /// <summary>
        /// Calculs of the average age women
        /// </summary>
        /// <returns></returns>
        public double CalculateAverageWomenAge()
        {
            #region OLEDB
            SqlManager.PrepareProcedure("STAT_AgeMoyenFemme");
            object result = SqlManager.ExecuteScalarProcedure();
            #endregion
            if (result.Equals(DBNull.Value)) return 0; 
            vAverageWomenAge = (double)result;
            return vAverageWomenAge;
        }
        /// <summary>
        /// Calculs of the average age men
        /// </summary>
        /// <returns></returns>
        double CalculateAverageMenAge()
        {
            #region OLEDB
            SqlManager.PrepareProcedure("STAT_AgeMoyenHomme");
            object result = SqlManager.ExecuteScalarProcedure();
            #endregion
            // This method has no access modifier, so it is private and reached from outside only
            // through CalculateAllAverageAges.
            if (result.Equals(DBNull.Value)) return 0; 
            vAverageMenAge = (double)result;
            return vAverageMenAge;
        }
        /// <summary>
        /// Calculs of all average
        /// </summary>
        public void CalculateAllAverageAges()
        {
            // The three procedures run one after another; each fills its own cached average.
            CalculateAverageAge();
            CalculateAverageMenAge();
            CalculateAverageWomenAge();
        }
        /// <summary>
        /// Calculate the max of each category
        /// </summary>
        public void CalculateMaxAges()
        {
            #region OLEDB
            SqlManager.PrepareProcedure("STAT_MaxAge");
            object result = SqlManager.ExecuteScalarProcedure();
            #endregion
            // When the overall maximum is null, none of the three fields is updated, so they keep
            // earlier values (0 on a new instance).
            if(!result.Equals(DBNull.Value))
            {
                vMaxAge = (double)result;
                #region OLEDB
                SqlManager.PrepareProcedure("STAT_MaxAgeFemme");
                result = SqlManager.ExecuteScalarProcedure();
                #endregion
                // A null maximum for one sex is stored as 0 rather than left unchanged.
                if(result.Equals(DBNull.Value)) vMaxAgeWoman = 0;
                else vMaxAgeWoman = (double)result;

                #region OLEDB
                SqlManager.PrepareProcedure("STAT_MaxAgeHomme");
                result = SqlManager.ExecuteScalarProcedure();
                #endregion
                if (result.Equals(DBNull.Value)) vMaxAgeMan = 0;
                else vMaxAgeMan = (double)result;
            }
        }
        /// <summary>
        /// Get ages info from procedure
        /// </summary>
        /// <param name="_ProcName">Procedure name</param>
        /// <returns>Array of ages</returns>
        private double[] pCalculatesAges(string _ProcName)
        {
            #region OleDb
            SqlManager.PrepareProcedure(_ProcName);
            DataSet ds = new DataSet();
            // Fills ds with the procedure's rows; only column 0 of the first table is read below.
            SqlManager.ExecuteSqlProcedure(ref ds);
            #endregion
            // Refreshes vMaxAge before AgeList is read, because AgeList's length sets the array
            // size.
            CalculateMaxAges();

            if (vMaxAge > 0) // si il y a des âges 
            {
                #region Incrémentation
                // The length is (int)vMaxAge + 2; for example, vMaxAge = 85.4 gives 87 slots
                // (indices 0 to 86), so the truncated index of any age up to the maximum fits.
                double[] AgeSex = new double[AgeList.Length + 1]; // Allocation
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    object Age = row[0]; // Valeur age
                    try
                    {                        
                        // Ages of 0 or below are not counted, so slot 0 stays 0.
                        if ((double)Age > 0)
                        {                            
                            // The age is truncated to pick its slot; for example, 42.9 adds one to
                            // AgeSex[42].
                            AgeSex[(int)(double)Age]++; // Incrémente
                        }
                    }
                    catch (InvalidCastException) { } // Cas de null
                }
                #endregion
                return AgeSex; // retourne
            }
            else return new double[1];
        }
        /// <summary>
        /// Calculs of the age by ages
        /// </summary>
        /// <returns></returns>
        public double[] CalculateAges()
        {
            // Each of these three methods stores the array returned for its own procedure in its
            // own cached field.
            vAges = pCalculatesAges("STAT_Ages");
            return vAges;
        }
        /// <summary>
        /// Calculs of the age by ages of women
        /// </summary>
        /// <returns></returns>
        public double[] CalculateWomenAges()
        {
            vWomenAges = pCalculatesAges("STAT_AgesFemmes");
            return vWomenAges;
        }
        /// <summary>
        /// Calculs of the age by ages of men
        /// </summary>
        /// <returns></returns>
        public double[] CalculateMenAges()
        {
            vMenAges = pCalculatesAges("STAT_AgesHommes");
            return vMenAges;
        }
        /// <summary>
        /// Calculate count patients
        /// </summary>
        /// <param name="_sex">Sex of patient</param>
        /// <returns>a count of the sex patient</returns>
        public int CalculateCountPatients(SSex _sex)
        {
            string Procname = "";
            // An undefined SSex value leaves Procname empty, and that empty name is passed to
            // PrepareProcedure.
            switch (_sex)
            {
                case SSex.Female:
                    Procname = "STAT_CountPatientFemme";
                    break;
                case SSex.Male:
                    Procname = "STAT_CountPatientHomme";
                    break;
                case SSex.Neutral:
                    Procname = "STAT_CountPatient";
                    break;
            }
            SqlManager.PrepareProcedure(Procname);
            object result = SqlManager.ExecuteScalarProcedure();
            // The cached count is chosen by the same switch that chose the procedure.
            switch (_sex)
            {
                case SSex.Female:
                    vCountWomen = (int)result;
                    break;
                case SSex.Male:
                    vCountMen = (int)result;
                    break;
                case SSex.Neutral:
                    vCountAll = (int)result;
                    break;
            }
            return (int)result;
        }
        /// <summary>
        /// Calculate all count
        /// </summary>
        public void CalculateAllCount()
        {
             // CalculateCountPatients already sets each field; assigning the return value here
             // stores the same number again.
             vCountWomen = CalculateCountPatients(SSex.Female);
             vCountMen = CalculateCountPatients(SSex.Male);
             vCountAll = CalculateCountPatients(SSex.Neutral);
        }

        #region PROPERTIES
        #region double
        /// <summary>
        /// List of meetings by month
        /// </summary>
        public double[] MeetingOnMonth { get { return vMeetingOnMonth; } }
        public double AverageAge { get { return vAverageAge; } }
        public double AverageMenAge { get { return vAverageMenAge; } }
        public double AverageWomenAge { get { return vAverageWomenAge; } }
        public double[] Ages { get { return vAges; } }
        public double[] WomenAges { get { return vWomenAges; } }
        public double[] MenAges { get { return vMenAges; } }
        /// <summary>
        /// Returns a new array on each read, in which every element equals its index, from 0 to
        /// (int)vMaxAge; for example, vMaxAge = 3.7 gives [0, 1, 2, 3].
        /// </summary>
        public double[] AgeList { get 
            {
                double[] ages = new double[(int)vMaxAge + 1];
                for (int i = 0; i < (int)vMaxAge + 1; i++ )
                    ages[i] += i;  
                return ages;
            } 
        }
        #endregion
        #region int
        /// <summary>
        /// These three counts stay 0 until CalculateCountPatients or CalculateAllCount has run.
        /// </summary>
        public int CountMen { get { return vCountMen; } }
        public int CountWomen { get { return vCountWomen; } }
        public int CountAll { get { return vCountAll; } }
        #endregion
        #endregion
    }
}
