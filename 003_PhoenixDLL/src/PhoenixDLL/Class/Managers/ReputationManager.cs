using PhoenixDLL.Class;
using System;
using PhoenixDLL.Class.Managers;
using PhoenixDLL.Class.Interface;
using Utils.DataBase;
using Utils.Log;
using System.Windows.Forms;
using Components.TypeEditors.GUI;
using System.ComponentModel ;
using System.Data;
namespace PhoenixDLL.Class.Managers
{
	/// <summary>
	/// Description résumée de ReputationManager.
	/// </summary>
	public class ReputationManager : IManager<ReputationManager>
	{


		#region private
		int vID;

		string vLabel="";

    OleDbSql SqlManager = new OleDbSql(Options.GetInstance().Path);

    bool vEmpty = true;
		#endregion

		#region Constructor
		public ReputationManager()
		{
		}

		public ReputationManager(int _ID,string _Label )
		{
			vID = _ID;
			this.vLabel = _Label ;
		}
		

		public override string ToString()
		{
			return Label  ;
		}

 
    public static explicit operator string(ReputationManager _Reputation)
    {
      return _Reputation.ToString()  ;
    }
  

    #endregion

    #region Data Base action :
    public virtual void Add()
		{

			// This is a case-insensitive comparison against the whole label. Doubling each quote
			// keeps the label inside the SQL literal, e.g. l'Est becomes 'L''EST'.
			string sql = "SELECT COUNT(*) FROM Reputation WHERE UCASE(Label) LIKE '"+ Label.ToUpper().Replace("'", "''") + "'" ;
			int val = (int)SqlManager.ExecuteScalar(sql);
			if(val > 0)
			{
				DialogResult dr = MessageBox.Show("Une réputation avec le même nom existe. Voulez-vous faire l'ajout malgré tout?","Attention",MessageBoxButtons.YesNo,MessageBoxIcon.Warning)  ;
				// Answering No inserts nothing and leaves ID unchanged.
				if(DialogResult.No == dr)return  ;
			}

      SqlManager.PrepareProcedure("INSERT_Reputation");
        
			SqlManager.Parameters.Add("[_Txt]",System.Data.OleDb.OleDbType.Variant).Value = Label ;
      // Preparing the procedure and adding the parameter sit outside the try, so failures there
      // are not logged.
      try
      {
				object val2 = new object();
        SqlManager.ExecuteNonQueryProcedure(ref val2);
				// ID takes the value returned through the ref argument. The cast needs a boxed
				// Int32.
				ID = (int) val2 ;
      }
      catch(Exception e)
      {
        Log.GetInstance().Write(e.Message,"ReputationSManager.Add()",LogType.Crash);
		    throw ;
      }


		}

    public virtual void Update()
    {
      SqlManager.PrepareProcedure("Update_Reputation");
      
			SqlManager.Parameters.Add("[_Txt]",System.Data.OleDb.OleDbType.Variant).Value = Label ;
      // OleDb binds by position, so the label and then the id must follow Update_Reputation's
      // parameter order.
      SqlManager.Parameters.Add("[_ID]",System.Data.OleDb.OleDbType.Integer).Value = ID ;

      try
      {
        SqlManager.ExecuteNonQueryProcedure();
      }
      catch(Exception e)
      {
        Log.GetInstance().Write(e.Message,"ReputationManager.Update",LogType.Crash);
		    throw ;
      }

    }

    public void Delete()
    {

      try{
        SqlManager.ExecuteNonQuery("DELETE * FROM Reputation WHERE id_Reputation = " + ID);

      }
      catch(Exception)
      {
        throw ;
      }
    }

	


    public ReputationManager Create()
    {
      try
      {
        DataSet ds = new DataSet();
        // This local hides the field and uses the current Options path.
        Utils.DataBase.OleDbSql SqlManager = new OleDbSql(Options.GetInstance().Path);

        int Count =  SqlManager.ExecuteSql( "SELECT * FROM Reputation WHERE id_Reputation = " + vID + ";" , ref ds);

        if(Count > 0)
        {
          ReputationManager Rep = new ReputationManager();
          // Fills a new instance and leaves this one untouched. Without a row the result keeps ID
          // 0 and Empty true.
          Rep.vEmpty = false;
          Rep.ID = (int) ds.Tables[0].Rows[0]["id_reputation"];
          Rep.Label = (string) ds.Tables[0].Rows[0]["Label"];
          return Rep;

        }

				else return new ReputationManager();

      }
      catch(SystemException)
      {
        throw ;  
      }
      catch (Exception)
      {
        throw;
      }
    }

    public static ReputationManager Create(int _ID)
    {
      ReputationManager Rep = new ReputationManager();
      Rep.ID = _ID;

      return Rep.Create();
    }




		#endregion 

		#region Properties public
    [Browsable(false)]
		public int ID
		{
			get{return vID ;}
			set{vID = value  ;}
		}


		
		[Description("Nom de la réputation")]
    [DisplayName("Nom de la réputation")]
		[Category("Réputation")]
		public string Label 
		{
			get{return vLabel  ;}
			set{vLabel = value ;}
		}

    [Browsable(false)]
    public bool Empty
    {
      get{return vEmpty ;}
    }



		#endregion

	}
}
