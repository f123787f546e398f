using System;
using System.ComponentModel;

namespace PhoenixDLL.Class.Interface
{
	/// <summary>
	/// Type here is the generic parameter, not System.Type.
	/// </summary>
	internal interface IManager<Type>
	{

		void Update();
		void Add();
		void Delete();
    
    Type Create();
    [Browsable(false)]
    bool Empty {get;}
	}


}
