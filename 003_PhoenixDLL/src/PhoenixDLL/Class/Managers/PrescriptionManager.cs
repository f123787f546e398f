using PhoenixDLL.Class.Interface;
using PhoenixDLL.Editors;
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Data.OleDb;
using System.Resources;
using Utils.DataBase;
using Utils.Log;

namespace PhoenixDLL.Class.Managers
{
  /// <summary>
  /// Description résumée de PrescriptionManager.
  /// </summary>
  public class PrescriptionManager : IManager<PrescriptionManager>
  {
    #region Properties

    [Browsable(false)]
    public int IDPatient
    {
      get { return vIDPatient;}
      set{vIDPatient = value ;}
    }

    [Browsable(false)]
    public int IDDrug
    {
      get{return vIDMedic;}
      set{vIDMedic = value;}
    }

    [Browsable(false)]
    public int IDPrescription
    {
      get{return vIDPrescription ;}
      set{vIDPrescription = value;}
    }

    [Category("Prescription")]
    [DisplayName("Patient")]
    [Description("Donne le nom du patient")]
    public PatientManager PatientManager
    {
      get{return vPatientManager;}
      set{
          vPatientManager = value;
          // Keeps IDPatient in step with the chosen patient. A null value is stored first and then
          // throws NullReferenceException.
          vIDPatient = vPatientManager.IDPatient;
         }
    }

    [Category("Prescription")]
    [Description("Donne le nom du médicament")]
    [DisplayName("Médicament")]
    [Editor(typeof(UIDrugsEditor), typeof(UITypeEditor))]
    public DrugsManager DrugsManager
    {
      get{return vDrugsManager;}
      set{
          vDrugsManager = value;
          // Keeps IDDrug in step with the chosen drug. A null value is stored first and then
          // throws NullReferenceException.
          vIDMedic = vDrugsManager.ID;
        }
    }

    [DisplayName("Remarque")]
		[Editor(typeof(Components.TypeEditors.GUI.UILongTextEditor),typeof (UITypeEditor))]
    [Category("Prescription")]
    [Description("Donne une remarque sur la prescription de ce médicament")]
    public string Remark
    {
      get{return vRmq;}
      set{vRmq = value;}
    }
    
    [DisplayName("Date de la prescription")]
    [Category("Prescription")]
    [Description("Donne la date de la prescription")]
    public DateTime Date
    {
      get{return vDate;}
      set{vDate = value;}
    }

		
    [Browsable(false)]
    public bool Empty
    {
      get{return vEmpty;}
    }

    #endregion

    #region DataBase action
    public void Update()
    {
      try
      {
        SqlManager.PrepareProcedure("UPDATE_Prescription");
      
        SqlManager.Parameters.Add("_IDP",OleDbType.Integer).Value = IDPatient;
        SqlManager.Parameters.Add("_IDM",OleDbType.Integer).Value = IDDrug;
        SqlManager.Parameters.Add("_RMQ",OleDbType.VarChar).Value = Remark;
        SqlManager.Parameters.Add("_Date",OleDbType.Date).Value = Date;

        // OleDb binds procedure parameters by position, not by name, so this order must match
        // UPDATE_Prescription. The prescription id selects the row, so it must come from Add or
        // Create and not stay at the default -1.
        SqlManager.Parameters.Add("_IDPR",OleDbType.Integer).Value = IDPrescription;

        SqlManager.ExecuteScalarProcedure();
      }
      catch(Exception e)
      {
        Log.GetInstance().Write(e.Message,"PrescriptionManager.Add()",LogType.Crash);
        throw;
      }
    }

    public void Add()
    {
      try
      {
        SqlManager.PrepareProcedure("INSERT_Prescription");
      

        SqlManager.Parameters.Add("_IDP",OleDbType.Integer).Value = IDPatient;
        SqlManager.Parameters.Add("_IDM",OleDbType.Integer).Value = IDDrug;
        SqlManager.Parameters.Add("_RMQ",OleDbType.VarChar).Value = Remark;
        SqlManager.Parameters.Add("_DP",OleDbType.Date).Value = Date;

        object _IDPresc = new object();
        SqlManager.ExecuteNonQueryProcedure(ref _IDPresc);
        // The procedure's value comes back through the ref argument. The cast throws unless that
        // value is a boxed Int32.
        IDPrescription = (int) _IDPresc;
      }
      catch(Exception e)
      {
        Log.GetInstance().Write(e.Message,"PrescriptionManager.Add()",LogType.Crash);
        throw;
      }
    }

    public void Delete()
    {

      try
      {

        SqlManager.PrepareProcedure("DELETE_Prescription");
        SqlManager.Parameters.Add("_ID",OleDbType.Integer).Value = IDPrescription;

        SqlManager.ExecuteNonQueryProcedure();
      }
      catch(Exception e)
      {
        Log.GetInstance().Write(e.Message,"PrescriptionManager.Add()",LogType.Crash);
        throw ;
      }

    }

    public PrescriptionManager Create()
    {
      PrescriptionManager Pres = new PrescriptionManager();
      System.Data.DataSet ds = new System.Data.DataSet();
      int Count =  SqlManager.ExecuteSql( "SELECT * FROM Prescription WHERE  id_prescription = " + IDPrescription , ref ds);

      // When no row matches, the result is a fresh instance with every id at -1 and Empty true.
      if(Count < 1)
      {
        return new PrescriptionManager();

      }
      // Fills a separate instance and never this one, so only an instance built from an existing
      // row has Empty false. The casts expect every column to be non-null: a DBNull value in Rmq
      // or Date_P throws InvalidCastException.
      Pres.vEmpty = false;
      Pres.Date = (DateTime)ds.Tables[0].Rows[0]["Date_P"];
      Pres.IDPrescription = (int) ds.Tables[0].Rows[0]["id_Prescription"];
      Pres.IDDrug = (int) ds.Tables[0].Rows[0]["Id_Medicament"];
      Pres.IDPatient = (int) ds.Tables[0].Rows[0]["Id_patient"];
      Pres.Remark = (string) ds.Tables[0].Rows[0]["Rmq"];

      // Both setters copy the loaded manager's id back over IDPatient and IDDrug. After these
      // lines the ids come from the managers rather than from the row.
      Pres.PatientManager = PatientManager.Create(Pres.IDPatient);
      Pres.DrugsManager = DrugsManager.Create(Pres.IDDrug);

      return Pres;
    }

    public static PrescriptionManager Create(int _ID)
    {
      try
      {
        PrescriptionManager Pres = new PrescriptionManager();
        Pres.IDPrescription = _ID ;
        return Pres.Create();
      }
    catch(Exception e)
      {
      Log.Instance.Write(e.Message,"PrescriptionManager.Create()",LogType.Crash);
      throw ;
      }
    }

    #endregion

    #region constructor
    public PrescriptionManager()
    {
    }
    #endregion
    #region ToString
    public override string ToString()
    {
      return  "Prescription de " + DrugsManager.Name + " pour " + PatientManager.ToString() + " le " + Date.ToShortDateString(); 
    }
    /// <summary>
    /// Converts through ToString, so a null instance throws NullReferenceException.
    /// </summary>
    public static implicit operator string(PrescriptionManager _value)
    {
      return _value.ToString();
    }
    #endregion

    #region private attribute
    int vIDPrescription = -1;
    int vIDPatient = -1;
    PatientManager vPatientManager = new PatientManager();
    int vIDMedic = -1;
    DrugsManager vDrugsManager = new DrugsManager();
    string vRmq = "";
    DateTime vDate = new DateTime();
    /// <summary>
    /// The database path is read from Options when the instance is built. A later change of
    /// Options.Path does not reach existing instances.
    /// </summary>
    OleDbSql SqlManager = new Utils.DataBase.OleDbSql(Options.GetInstance().Path);
    bool vEmpty = true;
	
    #endregion

  }
}
