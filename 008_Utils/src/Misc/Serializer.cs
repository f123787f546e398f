using System;
using System.Runtime.Serialization;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using Utils.Log;

namespace Utils.Misc
{
	/// <summary>
    /// Fournit les moyens de serialiser un objet. Pour que cela fonctionne, l'objet doit possèder l'attribut [Serializable()]
	/// </summary>
	[Serializable()]
	public class Serializer
    {
		/// <summary>
		/// The field initializer runs before Serializer(string), which replaces it. The default is
		/// a Ticks-based name in CommandPath, distinct for each instance created at a different
		/// tick.
		/// </summary>
		protected string vPath = Path.Combine(ApplicationPath.CommandPath, DateTime.Now.Ticks + ".srz");

		public Serializer(){}

		public Serializer(string _Path)
		{
			vPath = _Path;
		}

        /// <summary>
        /// Permet d'enregistrer l'objet sur le disque dur.
        /// L'objet doit utiliser l'attribut [Serializable()] pour fonctionner.
        /// </summary>
        /// <param name="_ToSerialize">Objet devant être sérialisé.</param>
        /// <param name="_FilePath">Le chemin complet du fichier destination.</param>
		public static void Serialize(object _ToSerialize, string _FilePath)
		{
            try
            {
                BinaryFormatter serializer = new BinaryFormatter();
                // Types that are not serializable are written with no data instead of failing the
                // whole graph.
                serializer.SurrogateSelector = new EmptySurrogate();
                // Le fichier n'est écrit qu'une fois l'objet entièrement sérialisé
                MemoryStream stream = new MemoryStream();
                serializer.Serialize(stream, _ToSerialize);
                File.WriteAllBytes(_FilePath, stream.ToArray());
            }
            catch (SerializationException serializeError)
            {
                Log.Log.Instance.Write(serializeError.Message, "Serializer.Serialize", LogType.Erreur);
                // Logs, then rethrows with the original stack.
                throw;
            }
            catch (ArgumentNullException argumentNullError)
            {
                Log.Log.Instance.Write(argumentNullError.Message, "Serializer.Serialize", LogType.Erreur);
                throw;
            }
            catch (Exception error)
            {
                Log.Log.Instance.Write(error.Message, "Serializer.Serialize", LogType.Erreur);
                throw;
            }
		}

        public void Serialize(object _ToSerialize)
        {
            try
            {
                // Every exception still propagates unchanged. These catch blocks only rethrow.
                Serializer.Serialize(_ToSerialize, vPath);
            }
            catch (SerializationException)
            {
                throw;
            }
            catch (ArgumentNullException)
            {
                throw;
            }
        }

        /// <summary>
        /// Permet de récupérer l'object depuis un fichier sérialisé préalablement.
        /// </summary>
        /// <param name="_FilePath">Le chemin complet du fichier destination.</param>
        /// <returns>L'objet</returns>
        public static object Deserialize(string _FilePath)
        {
            try
            {
                BinaryFormatter serializer = new BinaryFormatter();
                // The same selector is required here so that objects written empty can be rebuilt.
                serializer.SurrogateSelector = new EmptySurrogate();
                // FileMode.Open throws FileNotFoundException when the file is absent.
                using (FileStream stream = new FileStream(_FilePath, FileMode.Open, FileAccess.Read))
                    return serializer.Deserialize(stream);
            }
            catch (FileNotFoundException)
            {
                throw;
            }
            catch (SerializationException)
            {
                throw;
            }
            catch (ArgumentNullException)
            {
                throw;
            }
        }

        public object Deserialize()
        {
            try
            {
                return Serializer.Deserialize(vPath);
            }
            catch (SerializationException)
            {
                throw;
            }
            catch (ArgumentNullException)
            {
                throw;
            }
        }

        /// <summary>
        /// Remplace un objet d'un type non sérialisable (sous Mono, les collections internes de PrinterSettings) :
        /// rien n'est écrit, et la relecture redonne une collection vide.
        /// </summary>
        private class EmptySurrogate : ISerializationSurrogate, ISurrogateSelector
        {
            private ISurrogateSelector vNext;

            public void ChainSelector(ISurrogateSelector _Selector) { vNext = _Selector; }

            public ISurrogateSelector GetNextSelector() { return vNext; }

            public ISerializationSurrogate GetSurrogate(Type _Type, StreamingContext _Context, out ISurrogateSelector _Selector)
            {
                _Selector = this;
                // Null hands serializable types and interfaces back to normal serialization.
                return _Type.IsSerializable || _Type.IsInterface ? null : this;
            }

            /// <summary>
            /// Writes nothing, so no state of the replaced object is stored.
            /// </summary>
            public void GetObjectData(object _Object, SerializationInfo _Info, StreamingContext _Context) { }

            public object SetObjectData(object _Object, SerializationInfo _Info, StreamingContext _Context, ISurrogateSelector _Selector)
            {
                ConstructorInfo[] ctors = _Object.GetType().GetConstructors();
                // GetConstructors lists only public instance constructors. A single one taking an
                // array is called with an empty array, giving an empty collection. Otherwise null
                // is returned.
                if (ctors.Length == 1 && ctors[0].GetParameters().Length == 1 && ctors[0].GetParameters()[0].ParameterType.IsArray)
                    return ctors[0].Invoke(new object[] { Array.CreateInstance(ctors[0].GetParameters()[0].ParameterType.GetElementType(), 0) });
                return null;
            }
        }
	}
}
