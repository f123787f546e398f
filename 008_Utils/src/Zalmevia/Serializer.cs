using System;
using System.Runtime.Serialization;
using System.IO;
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
                FileStream stream = new FileStream(_FilePath, FileMode.Create, FileAccess.Write);
                serializer.Serialize(stream, _ToSerialize);
                stream.Close();
            }
            catch (SerializationException serializeError)
            {
                Log.Log.Instance.Write(serializeError.Message, "Serializer.Serialize", LogType.Erreur);
            }
            catch (ArgumentNullException argumentNullError)
            {
                Log.Log.Instance.Write(argumentNullError.Message, "Serializer.Serialize", LogType.Erreur);
            }
            catch (Exception error)
            {
                Log.Log.Instance.Write(error.Message, "Serializer.Serialize", LogType.Erreur);
            }
		}

        public void Serialize(object _ToSerialize)
        {
            try
            {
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
                FileStream stream = new FileStream(_FilePath, FileMode.Open, FileAccess.Read);
                object deserializedObject = serializer.Deserialize(stream);
                stream.Close();
                return deserializedObject;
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
	}
}
